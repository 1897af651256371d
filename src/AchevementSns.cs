/*
 * 実績SNS
 */
public enum AchevementSns {
	/// <summary>
	/// None is 0 and Max is one past TornadoMaster.
	/// </summary>
	None,
	Skater,				//スケーターになる
	IceLover,			//アイスラバー
	IceResident,		//アイス生活者
	SkateMaster,		//スケートマスター
	BomberMaster,		//ボムマスター
	BatMaster,			//バットマスター
	IceMaster,			//凍結マスター
	GloveMaster,		//手袋マスター
	CannonMaster,		//大砲マスター
	WingMaster,			//羽根マスター
	MineMaster,			//地雷マスター
	DrillMaster,		//ドリルマスター
	HammerMaster,		//ハンマーマスター
	TornadoMaster,		//竜巻マスター
	Max,
}
