using System.Security.Cryptography;

namespace CalbeVel
{
    /// <summary>
    /// Values are explicit and leave gaps: activations use 1-6, returns 10-13, the result 201.
    /// </summary>
    enum ZwAuthMsgssageEnum
    {
        EnumZwAuthMsg_None = 0,			///< 0 没有
        EnumZwAuthMsg_OnlineActive = 1,					///< 1 联网激活
        EnumZwAuthMsg_OfflineActive = 2,				///< 2 离线激活
        EnumZwAuthMsg_Offline_GenerateReq = 3,			///< 3 产生离线激活需要的设备码文件

        EnumZwAuthMsg_Offline_BrowserRsp = 4,			///< 4 离线激活 浏览并选择反馈文件
        EnumZwAuthMsg_FloatActive = 5,					///< 5 浮动锁激活
        EnumZwAuthMsg_BorrowActive = 6,					///< 6 借用授权激活

        /// <summary>
        /// Return kinds mirror the online, offline, float and borrow activations.
        /// </summary>
        EnumZwAuthMsg_ReturnOnline = 10,	///< 10 联网归还			///< 返还授权方式：联网方式归还
        EnumZwAuthMsg_ReturnOffline = 11, ///< 11 离线归还			///< 返还授权方式：离线方式归还
        EnumZwAuthMsg_ReturnFloat = 12,	///< 12 浮动锁归还			///< 返还授权方式：浮动锁方式归还
        EnumZwAuthMsg_ReturnBorrow = 13,	///< 13 借用授权归还

        EnumZwAuthMsg_ActiveResult = 201  ///< 201 激活结果
    }
}
