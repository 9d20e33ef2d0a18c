using UnityEngine;
using FishStructs;
using ValbeRo;

public class ReqQueryDictUpdateCommon : ReqmsgBase
{
    public ReqQueryDictUpdateCommon()
    {
    }

    public void Request()
    {
        protoQueryDictUpdateCommonRequest protoData = new protoQueryDictUpdateCommonRequest();
        
        //请求类型 默认 1：老版本模式 2：UI主题模式
        #if UI_THEME
            protoData.type = 2;
        #else
            protoData.type = 1;
        #endif

        //多语言
        protoData.language = (uint)ManagerBase<LanguageManager, ILanguageManager>.instance.getCurLangType().type;
        
        //客户端版本号
        protoData.version = Singleton<ClientInfo>.instance.verCode;
        
        protoData.source = Singleton<ClientInfo>.instance.source;
        protoData.channel = Singleton<ClientInfo>.instance.channel;

        send(protoData, SEVER_TYPE.UPDATE_SERVER);
    }
}
