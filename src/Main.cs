/*
 * Shows a full-screen splash image and then loads the SceneSns scene, directly in the editor or on
 * devices with saved authorization, and otherwise after a GREE login succeeds.
 */
using UnityEngine;

public class Main : MonoBehaviour {
	
	Texture _texture;
	Rect _screenRect;
	
	private void Awake() {
		// Loaded once here so OnGUI only has to draw it.
		this._texture = Lib.LoadTexture("Images/splash");
		
		// The viewport corner (1,1) maps to the screen size in pixels, for example (1280, 720),
		// which becomes the draw rectangle.
		Vector2 wh = Camera.main.ViewportToScreenPoint( new Vector2(1,1));
		
		this._screenRect = new Rect(0,0,wh.x,wh.y);
	}

	// Use this for initialization
	void Start () {
		// 認証情報は利用端末に保存されているため
		// 認証済みか確認してログインシーケンスを動かすか直接ゲーム画面を表示する。
		if( Application.isEditor ){
			startGame();
		} else {
			// Authorization is stored on the device, so a returning player skips the login.
			if (Gree.Authorizer.IsAuthorized ()) {
				startGame();
			} else {
				// ログイン処理
				Gree.Authorizer.Login (
					(Gree.User user) => {
						startGame();
					},
					(string message) => {
						// A failed login is only logged; the splash stays up and nothing retries.
						Debug.Log ("Login error: " + message);
					}		
				);
			}
		}
	}

	private void startGame() {
		Application.LoadLevel("SceneSns");
	}

	private void OnGUI() {
		// OnGUI runs for several event types per frame, so drawing only on Repaint draws the
		// splash once per frame.
		if( Event.current.type.Equals(EventType.Repaint) ){
			Graphics.DrawTexture(this._screenRect, this._texture);	
		}
	}
}
