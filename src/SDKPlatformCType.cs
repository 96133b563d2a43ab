/// <summary>
/// Each channel has its own explicit number. No member equals 0, so default(SDKPlatformCType)
/// matches no named channel.
/// </summary>
[System.Flags]
public enum SDKPlatformCType {
	yijie                   = 1,                // 亿节
	/// <summary>
	/// The text form of a value matters wherever it is compared as a string. Renaming or re-casing
	/// a member changes it.
	/// </summary>
	uc                      = 2,                // UC(SDKPlatformC.gameId == "02"时要改驼峰方式为"UC"，要不然引用的libPay.so会有问题！！！)
	qianyou                 = 3,                // 千游(sdk.ipaynow.android2.CallBackReceiver要改为"com.ipaynow.sdkdemo.PayCallBackReceiver")
	baidu                   = 4,                // 百度
	LeWan                   = 5,                // 乐玩
	caohua                  = 6,                // 草花
	ljapp                   = 7,                // 零积分
	syg                     = 8,                // 手游谷
	cydevel2                  = 9,                // 106帐号
	tanwan                  = 10,               // 探玩
	OPPO                    = 11,				// OPPO游戏中心
	huawei                  = 12,				// 华为游戏中心
	mi                      = 13,               // 小米游戏中心
	qihoo                   = 14,               // 360游戏中心
	Vivo                    = 15,				// vivo游戏中心
	YSDK					= 16,				// 腾讯应用宝sdk
	YY						= 17,				// yy语音
	WeiUU					= 18,				// weiuu
	papa					= 19,				// papa
	cydevel					= 20,
	gemjy					= 21,				// 拇指游戏
	sy4399					= 22,				// 4399
	douyu					= 23,				// 斗鱼语音
	play800					= 24,				// play800
	ireader					= 25,				// 掌阅
	kuaiwan					= 26,				// 快玩
	TT						= 27,				// TT语音
	qitian					= 28,				// 齐天
	ld9377					= 29,				// ld9377
	lewanand				= 30,				// 乐玩登陆
	hg6k					= 31,				// 6k
	shuowan					= 32,				// 说玩
	xinyou					= 33,				// 心悦
	caohuauc				= 34,				// 草花uc
	cydevel3					= 35,				// 新爱奇艺
	paojiao					= 36,				// 泡椒
	aiqiyi					= 37,				// 爱奇艺
	leshi					= 38,				// 乐视
	jinzhan					= 39,				// 金盏
	sstw					= 40,				// 渠道
}
