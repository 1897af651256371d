/*
 * Collects static helpers for rotation, decimal rounding, main-camera viewport tests and loading
 * textures or comma-separated text from Resources; none of them use instance state.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ライブラリクラス
/// </summary>
public class Lib : MonoBehaviour
{
    /// <summary>
    /// 2Dベクトルのスクリーン回転
    /// </summary>
    public static Vector2 RotateVector2(Vector2 v, float deg)
    {
        // Converts degrees to radians and applies the standard rotation matrix, turning
        // counter-clockwise for positive angles: (1,0) at 90 degrees gives about (0,1).
        float rad = deg * (Mathf.PI / 180);
        float sin = Mathf.Sin(rad);
        float cos = Mathf.Cos(rad);
        return new Vector2(v.x * cos - v.y * sin, v.x * sin + v.y * cos);
    }

    /// <summary>
    /// 切り上げ
    /// </summary>
	public static double ToRoundUp(double dValue, int iDigits)
	{
	  double dCoef = System.Math.Pow(10, iDigits);
	  
	  // Rounds away from zero at iDigits decimals: 1.231 with 2 digits becomes ceil(123.1)/100 =
	  // 1.24, and -1.231 becomes -1.24.
	  return dValue > 0 ? System.Math.Ceiling(dValue * dCoef) / dCoef :
	    System.Math.Floor(dValue * dCoef) / dCoef;
	}

    /// <summary>
    /// 切り捨て
    /// </summary>
	public static double ToRoundDown(double dValue, int iDigits)
	{
	  double dCoef = System.Math.Pow(10, iDigits);
	  
	  // Truncates toward zero, the mirror of ToRoundUp: 1.239 with 2 digits gives 1.23, and -1.239
	  // gives -1.23.
	  return dValue > 0 ? System.Math.Floor(dValue * dCoef) / dCoef :
	    System.Math.Ceiling(dValue * dCoef) / dCoef;
	}

    /// <summary>
    /// 四捨五入
    /// </summary>
	public static double ToHalfAdjust(double dValue, int iDigits)
	{
	  double dCoef = System.Math.Pow(10, iDigits);

	  // Rounds halves away from zero: 1.25 with 1 digit gives floor(12.5 + 0.5)/10 = 1.3, and
	  // -1.25 gives -1.3.
	  return dValue > 0 ? System.Math.Floor((dValue * dCoef) + 0.5) / dCoef :
	    System.Math.Ceiling((dValue * dCoef) - 0.5) / dCoef;
	}

    /// <summary>
    /// マウスの座標をビューポートポイントに変換
    /// </summary>
    public static Vector3 MousePositionToViewPortPoint(Vector2 mousePosition)
    {
        // Uses the near clip plane as depth; the result is in viewport units, where the screen
        // spans 0 to 1.
        Vector3 mouse = new Vector3(mousePosition.x, mousePosition.y, Camera.main.nearClipPlane);
        return Camera.main.ScreenToViewportPoint( mouse );
    }

    /// <summary>
    /// ワールド座標の物体がカメラに移っているかどうか
    /// </summary>
    public static bool IsInMainCamera(Vector3 position)
    {
        Vector2 ret = (Vector2)Camera.main.WorldToViewportPoint(position);
        // The bounds are strict, so a point exactly on a screen edge counts as outside.
        if (0.0f < ret.x && ret.x < 1.0f && 0.0f < ret.y && ret.y < 1.0f)
        {
            return true;
        }

        return false;
    }

    public static Texture LoadTexture(string fileName)
    {
        Texture texture = (Texture)Resources.Load(fileName);
        if (texture == null)
        {
            MonoBehaviour.print("[LoadTexture] load error: " + fileName);
            return null;
        }

        return texture;
    }

	public static System.Collections.Generic.List<string[]> GetTextData(string fileName)
	{	
		TextAsset csv = (TextAsset)Resources.Load(fileName);
		if(csv)
		{
			// Splits on newline and then on comma, with no quoting, so a field cannot contain a
			// comma; a blank line becomes a one-element record.
			string[] lines = csv.text.Split("\n"[0]);
			List<string[]> records = new List<string[]>();
			foreach(string line in lines)
			{
				records.Add(line.Split(","[0]));
			}
			return records;
		}
		return null;
	}

	/// <summary>
	/// PC実行中か
	/// </summary>
	public static bool IsRunningPC()
	{
		if(Application.platform == RuntimePlatform.OSXEditor)
		{
			return true;
		}
		return false;
	}

    public static void UnloadUnusedAssets()
    {
        Resources.UnloadUnusedAssets();
    }
}
