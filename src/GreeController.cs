/*
 * Connects the game to the GREE platform: it picks an application ID and payment callback address,
 * caches the logged-in user, opens dashboards, runs wallet payments and reports and reads
 * leaderboard scores. Payment results come back through callbacks that write the shared _progress
 * field, so callers reset it with InitPaymentProgress, start WalletPayment and then poll
 * GetPaymentProgress. Score reporting is a chain of callbacks: SendLeaderboard reports the score,
 * then UpdateLocalUser and UpdateMyScore load the leaderboard and its scores into _myScore.
 * GetLeaderboardRanking and GetLeaderboardHighScore read _myScore and return 0 until that chain
 * has finished once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Gree;
using UnityEngine.SocialPlatforms;

public class GreeController : MonoBehaviour {

	/// <summary>
	/// Awake reads this to choose between the production and sandbox ID and callback; it is private
	/// and nothing here assigns it again, so the production branch is taken.
	/// </summary>
	private bool _isProduction = true;
	private string _applicationID;
	private string _callbackURL;
	/// <summary>
	/// Returned by IsOpenSharedDialog; no method here assigns it, so that call reports false.
	/// </summary>
	private bool _isOpenDialog = false;
	/// <summary>
	/// Cached platform user; UpdateLocalUser clears it when there is no access token and refills it
	/// when empty.
	/// </summary>
	private User _localUser = null;
	/// <summary>
	/// Written by the payment callbacks, SetPaymentProgress and InitPaymentProgress, and read by
	/// GetPaymentProgress; callbacks may change it frames after WalletPayment returns.
	/// </summary>
	private GreePaymentProgress _progress = GreePaymentProgress.None;
	/// <summary>
	/// Set only by the LoadScores callback in UpdateMyScore; stays null until the first successful
	/// load.
	/// </summary>
	private Score _myScore = null;

	void Awake()
	{
		// Awake runs before any Start, so the ID and callback are set before other scripts can
		// launch a dashboard or payment from their Start.
		if( _isProduction == true ){
			_applicationID	= "YOUR_GREE_APP_ID";
			_callbackURL	= "http://sns.example/sns02/payment.php";
		}
		else{
			_applicationID	= "YOUR_GREE_SANDBOX_APP_ID";
			_callbackURL	= "http://itest.example/sns02/payment.php";
		}
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	// ========================================================
	// 私的
	// ========================================================
	/**
	 * ローカルユーザー情報を更新
	 */
	protected void UpdateLocalUser()
	{
		// A missing token means the session is logged out, so the cached user is dropped rather
		// than reused.
		if( Authorizer.GetOAuthAccessToken() == null ){
			_localUser = null;
		}
		// The user is fetched only when the cache is empty; if the platform also returns null, the
		// dashboard launchers do nothing.
		if( _localUser == null ){
			_localUser = Platform.GetLocalUser();
		}
	}
	/**
	 * 自分のスコア取得
	 */
	protected void UpdateMyScore( int unique_id )
	{
		// ランキング情報の取得
		Gree.Leaderboard.LoadLeaderboards( 1,1,
		    (ILeaderboard[] lbs) => {
				// ランキング情報一覧の先頭要素が前回送信したスコア情報
				Gree.Leaderboard lb = lbs[0] as Gree.Leaderboard;
				// 表示ランキングの設定
				lb.userScope = UnityEngine.SocialPlatforms.UserScope.FriendsOnly;
				// The rank later returned by GetLeaderboardRanking comes from this friends-only,
				// today-only load.
				lb.timeScope = UnityEngine.SocialPlatforms.TimeScope.Today;
				// 自分のランキング情報の読み込み
				lb.LoadScores(
				    (bool success) => {
						// On failure _myScore and the stored high score keep their previous
						// values.
						if( success == true ){
							Gree.Score myscore = lb.localUserScore as Gree.Score;
							// Cached for the two getters below; the same value is also written to
							// PlayerPrefs under HighScore so it outlasts a restart.
							_myScore = myscore;
							// ハイスコアを保存
							PlayerPrefs.SetInt( "HighScore", (int)myscore.value );
						}
					}
				);
			}
		);
	}
	
	// ========================================================
	// パブリック ギア
	// ========================================================
	public bool IsProduction()
	{
		return _isProduction;
	}
	/**
	 * ランキングダッシュボード起動
	 * @params unique_id ランキングID, 4桁固定
	 */
	public void LaunchDashBoardOfLeaderboardRanking( int unique_id )
	{
		// Refreshing first means a logged-out session produces no dashboard launch.
		UpdateLocalUser();
		if( _localUser != null ){
			Hashtable param = new Hashtable();
			param.Add( "app_id", _applicationID );
			param.Add( "user_id", _localUser.id );
			// The ID is sent as its decimal text, so 1001 becomes "1001".
			param.Add( "leaderboard_id", unique_id.ToString() );
			// KeyMode is "3" here and "1" in LaunchDashBoardOfTop; it is passed on as text.
			param.Add( "KeyMode", "3" );
			Dashboard.Launch( param );
		}
	}
	/**
	 * TOPダッシュボード起動
	 */
	public void LaunchDashBoardOfTop()
	{
		UpdateLocalUser();
		if( _localUser != null ){
			Hashtable param = new Hashtable();
			param.Add( "app_id", _applicationID );
			param.Add( "user_id", _localUser.id );
			param.Add( "KeyMode", "1" );
			Dashboard.Launch( param );
		}
	}
	/**
	 * ウォレット決済
	 * @params item_id アイテムID
	 * @params item_name アイテム名
	 * @params price 金額
	 * @params quantity 個数
	 * @params image_url アイテム画像のURL
	 * @params description アイテムの説明
	 */
	public void WalletPayment( string item_id, string item_name, int price, int quantity, string image_url, string description, bool isPaymentBypass )
	{
		// With the bypass flag the wallet is not contacted and the progress becomes Successed at
		// once.
		if( isPaymentBypass == false ){
			List<PaymentItem> paymentItems = new List<PaymentItem>();
			if( paymentItems != null ){
				// 決済情報作成
				PaymentItem item = new PaymentItem( item_id, item_name, price, quantity, image_url, description );
				paymentItems.Add( item );
				
				// 決済開始: 進捗状況の状態変更
				_progress = GreePaymentProgress.Processing;
				// 決済開始
				Wallet.RequestPayment( paymentItems, null, _callbackURL,
				    (string paymentId) => {	// 決済成功時のコールバック
						_progress = GreePaymentProgress.Successed;
					},
				    (string paymentId) => { // 決済完了可否が不明な場合のコールバック: 決済完了可否を確認必須
				        // When completion is uncertain the payment is checked again, and the
				        // result settles the progress as Successed or Error.
				        Wallet.VerifyPayment( paymentId, 
							    (string checkedPaymentId) => {	// 決済成功時のコールバック
									_progress = GreePaymentProgress.Successed;
								},
								(string error) => {	// 決済失敗時のコールバック
									_progress = GreePaymentProgress.Error;
								}
						);
				    }, 
				    (string paymentId) => {
				        // 決済終了時のコールバック
				    },
				    () => {     // キャンセル時のコールバック
				    }, 
				    () => {     // クローズ時のコールバック
						// Only an unresolved payment is turned into Error on close, so a success
						// or error recorded earlier is kept; the cancel callback leaves progress
						// alone, so a cancelled payment ends as Error here.
						if( _progress == GreePaymentProgress.Processing ){
					        _progress = GreePaymentProgress.Error;
						}
				    }
				);
			}
		} else {
			_progress = GreePaymentProgress.Successed;
		}
	}
	/**
	 * 支払いの進捗状況をリセット
	 */
	public void InitPaymentProgress()
	{
		// Resetting before a new purchase keeps an old Successed from being read as the new
		// result.
		_progress = GreePaymentProgress.None;
	}
	/**
	 * 支払いの進捗状況を取得
	 */
	public GreePaymentProgress GetPaymentProgress()
	{
		return _progress;
	}
	/**
	 * 支払いの進捗状況をセット: 課金なしのアイテムに対して呼び出す
	 */
	public void SetPaymentProgress( GreePaymentProgress progress )
	{
		_progress = progress;
	}
	/**
	 * ランキング情報送信
	 * @params unique_id ランキングID, 4桁固定
	 * @params score 得点
	 */
	public void SendLeaderboard( int unique_id, int score )
	{
		// ランキングにスコアを送信
		Score myScore = new Score( unique_id.ToString(), score );
		// The callback ignores its success flag, so the user refresh and score reload run whether
		// or not the report succeeded.
		myScore.ReportScore(
			(bool success) => {
				// スコア更新
				UpdateLocalUser();
				// スコア送信成功時に自スコア情報を更新
				UpdateMyScore(unique_id);
			}
		);
	}
	/**
	 * ランキングの順位を取得
	 * @params unique_id ランキングID, 4桁固定
	 */
	public int GetLeaderboardRanking( int unique_id )
	{
		if( _myScore != null ){
			// Rank comes from the friends-only, today-only load in UpdateMyScore.
			return _myScore.rank;
		}
		return 0;
	}
	/**
	 * 自分のハイスコアを取得
	 * @params unique_id ランキングID, 4桁固定
	 */
	public int GetLeaderboardHighScore( int unique_id )
	{
		if( _myScore != null ){
			// The score value is narrowed to int with a cast.
			return (int)_myScore.value;
		}
		return 0;
	}
	/**
	 * ダイアログを開く
	 */
	public void OpenSharedDialog( string keyMessage )
	{
	}
	/**
	 * ダイアログを開いているか
	 */
	public bool IsOpenSharedDialog()
	{
		return _isOpenDialog;	
	}
	/**
	 * コミュニティツール
	 */
	public void ShowWidget()
	{
	}
	/**
	 * 非表示
	 */
	public void HideWidget()
	{
	}
	/**
	 * デポジットシュワハブ立ち上げ
	 */
	public void LaunchDepositPopup()
	{
	}
	/**
	 * ギアアチーブメントの達成通知
	 */
	public void SendAchivement( int unique_id )
	{
	}
}
