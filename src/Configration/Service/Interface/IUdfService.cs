using Quantum.Framework.Core.StandardLib.Resource;
using Quantum.Framework.Core.StandardLib.WCFEx.ToApi.Client.Attributes;
using Quantum.FrameWorkCore.BaseClass.Controller;
using Quantum.FrameWorkCore.CommonModels;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.WebUI.UDF;
using SCM.Configration.DTO.Model;
using SCM.Configration.DTO.Param;
using SCM.Configration.DTO.Query;
using SCM.Configration.DTO.Udf;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SCM.Configration.Service.Interface
{
    /// <summary>
    /// 用户定义栏位
    /// </summary>
    [ServiceContract]
    public interface IUdfService
    {
        #region 设置预定义UDF
        /// <summary>
        /// 保存编辑预定义UDF
        /// </summary>
        /// <param name="list">编辑预定UDF列表</param>
        /// <param name="tn">类型名</param>
        /// <param name="guid">实体标识</param>
        /// <param name="name">字段标识</param>
        [OperationContract]
        void SaveUdfDisplayEdit(List<UdfDisplayForEdit> list, string tn, string guid, string name);

        /// <summary>
        /// 重置编辑预定义UDF配置
        /// </summary>
        /// <param name="typeName">类型名</param>
        [OperationContract]
        void ResetUdfDisplayEdit(string typeName);

        /// <summary>
        /// 保存查询预定义UDF
        /// </summary>
        /// <param name="list">查询预定UDF列表</param>
        /// <param name="tn">类型名</param>
        [OperationContract]
        void SaveUdfDisplayQuery(List<UdfDisplayForQuery> list, string tn);

        /// <summary>
        /// 重置查询预定义UDF配置
        /// </summary>
        /// <param name="typeName">类型名</param>
        [OperationContract]
        void ResetUdfDisplayQuery(string typeName);

        #endregion

        #region 用户定义字段多语言配置


        /// <summary>
        /// 查询用户定义字段多语言配置列表
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        List<UdfRecordSetLineQueryDTO> SearchUdfRecordSetLine(ref SearchParameters searchParameters);

        /// <summary>
        /// 查询用户定义字段多语言配置列表
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<UdfDisplayForEdit> SearchUdfDisplayForEdit(ref SearchParameters searchParameters);

        /// <summary>
        /// 查询用户个性的用户定义显示字段多语言配置列表
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<UdfDisplayForEdit> GetPersonUdfDisplayForEdit(string modelTypeName, string guid);

        #endregion



        #region 个性化用户定义字段  

        /// <summary>
        /// 设置个性化信息
        /// </summary>
        /// <param name="searchParameters"></param>
        /// <returns></returns>
        [OperationContract]
        List<UdfDisplayForEditSetting> SearchUdfDisplayForEditSetting(ref SearchParameters searchParameters);


        /// <summary>
        /// 查询用户个性化设置后的用户定义显示字段多语言配置列表
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<UdfDisplayForEditSetting> GetPersonUdfDisplayForEditSetting(string modelTypeName, string guid);

        #endregion


        #region 查询的
        /// <summary>
        /// 查询用户定义字段多语言配置列表
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<UdfDisplayForQuery> SearchUdfDisplayForQuery(ref SearchParameters searchParameters);

        /// <summary>
        /// 重建Redis中的查询模板
        /// </summary>
        void RebuildUdfQueryCache(string ttid, string typeName);
        #endregion

        #region 预定义查询组
        /// <summary>
        /// 查询所有用户定义字段多语言配置列表所有的组
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<UdfDisplayForQuerySet> QueryUdfDisplayForQuerySet();

        /// <summary>
        /// Filtered counterpart of QueryUdfDisplayForQuerySet. The search parameters are passed by
        /// ref, so the service can write values back to the caller.
        /// </summary>
        [OperationContract]
        List<UdfDisplayForQuerySet> SearchUdfDisplayForQuerySet(ref SearchParameters searchParameters);

        #endregion

        #region 个性化用户定义字段 预定义查询组

        /// <summary>
        /// 查询用户个性的用户定义显示字段多语言配置列表所有的组
        /// </summary>
        /// <param name="modelTypeName"></param>
        /// <param name="guid"></param>
        /// <param name="useType"></param>
        /// <returns></returns>
        [OperationContract]
        List<UdfDisplayForQuery> GetPersonUdfQueryTemplateData(string modelTypeName, string guid, int useType, string queryDtoType);

        #endregion

        #region 个性化用户定义字段 角色设置

        /// <summary>
        ///查询用户个性的用户定义显示字段多语言配置列表所有的组
        /// </summary>
        /// <param name="modelTypeName"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        [OperationContract]
        List<UdfDisplayForQuery> GetPersonRoleUdfQuery(string modelTypeName, DTO_LOGIN_USER_INFO user);

        #endregion
        /// <summary>
        /// u8
        /// </summary>
        /// <param name="searchParameters"></param>
        /// <returns></returns>
        [OperationContract]
        List<udfdisplayforedit_module> GetUdfDisplayForEditSubModules(ref SearchParameters searchParameters);


        /// <summary>
        /// 导入UdfEdit表
        /// </summary>
        /// <param name="UdfDto"></param>
        void InsertUdfEditImport(UdfEditImportDTO UdfDto);

        /// <summary>
        /// 导入UdfQuery表
        /// </summary>
        /// <param name="UdfDto"></param>
        void InsertQueryImport(UdfQueryImportDTO UdfDto);


        #region 用户定义按钮

        /// <summary>
        /// 查询UDF按钮信息
        /// </summary>
        /// <param name="searchParameters"></param>
        /// <returns></returns>
        [OperationContract]
        List<UdfButtonQueryDTO> SearchUdfButton(ref SearchParameters searchParameters);

        /// <summary>
        /// 获取UDF按钮明细
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        [OperationContract]
        UdfButtonEditDTO GetUdfButtonEditDto(object[] keyValue);

        /// <summary>
        /// 删除UDF多语言
        /// </summary>
        /// <param name="listKey"></param>
        [OperationContract]
        void DeleteUdfRecordSetLine(List<string[]> listKey);

        /// <summary>
        /// 新增UDF多语言
        /// </summary>
        /// <param name="udfRecordSetLineEditDto"></param>
        /// <param name="typeInfo"></param>
        [OperationContract]
        void AddUdfSetLine(UdfRecordSetLineEditDTO udfRecordSetLineEditDto, string[] typeInfo);

        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="udfButtonEditDto"></param>
        /// <param name="action">action 有新增,编辑操作</param>
        [OperationContract]
        void SaveUdfButton(UdfButtonEditDTO udfButtonEditDto, string action);

        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="listKey"></param>
        [OperationContract]
        void DeleteUdfButton(List<string[]> listKey);
        #endregion

        #region 多语言按钮(UDF 资源)

        /// <summary>
        /// 获取多语言资源(目前使用node.js)
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        Dictionary<string, string> GetUdfResource();

        /// <summary>
        /// 根据语言获取资源文件,给node等外部服务调用
        /// </summary>
        /// <param name="lang"></param>
        /// <returns></returns>
        [OperationContract]
        ResourceModule GetUdfResourceByLang(string lang);

        /// <summary>
        /// 获取全部UDF资源
        /// </summary>
        /// <returns></returns>
        ResourceBlock GetAllUdfResource();

        /// <summary>
        /// This has no OperationContract attribute, so WCF does not expose it as an operation of
        /// this service contract. It is reachable only through direct use of the interface.
        /// </summary>
        void RefreshUdfResourceToRedis();

        /// <summary>
        /// 删除UDF资源
        /// </summary>
        /// <param name="listKey"></param>
        [OperationContract]
        void DeleteUdfResource(List<string[]> listKey);
        #endregion

        /// <summary>
        /// 获取查询模板
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        QtGridUdfSearchTemplate GetQueryTemplate(string guid);


        /// <summary>
        /// 获取查询模板
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [Obsolete("这个方法已经过时，不支持列表模版切换，请使用GetQueryTemplatesWithUdfGrid")]
        QtGridUdfSearchTemplate[] GetQueryTemplates(string gridId);

        /// <summary>
        /// 获取查询模板
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        QtGridUdfSearchTemplate[] GetQueryTemplatesWithUdfGrid(QueryTemplatesArgs args);

        /// <summary>
        /// 保存查询模板
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        void SaveQueryTemplate(QtGridUdfSearchTemplate template);

        /// <summary>
        /// 移除查询模板
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        void RemoveQueryTemplate(string guid);


        /// <summary>
        /// 获取警告
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        WarningItemEditDTO[] GetWarningItems(string sysId="Configration");

        /// <summary>
        /// 保存警告
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        void SaveWarningItems(WarningItemEditDTO[] warningitems);

        #region 多语言字段 g2页面专 用
        /// <summary>
        /// g2page专 用编辑的接口
        /// </summary>
        /// <param name="udfResource"></param>
        [OperationContract]
        void SaveUdfResource(UdfResourceQueryDTO udfResource);

        /// <summary>
        /// g2page专 用的查询的接口
        /// </summary>
        /// <param name="searchParameters"></param>
        /// <returns></returns>
        [OperationContract]
        List<UdfResourceQueryDTO> SearchUdfResourceForQuery(ref SearchParameters searchParameters);
        #endregion

        #region 多语言字段 ,C#按钮专用

        /// <summary>
        /// C#查询多语言资源的接口
        /// </summary>
        /// <param name="searchParameters"></param>
        /// <returns></returns>
        [OperationContract]
        List<UdfRecordQueryDTO> SearchUdfRecord(ref SearchParameters searchParameters);

        /// <summary>
        /// C#编辑多语言资源的接口
        /// </summary>
        /// <param name="udfRecord"></param>
        [OperationContract]
        void SaveUdfRecord(UdfRecordQueryDTO udfRecord);
        #endregion




        /// <summary>
        /// g2page的udf查询完整用法
        /// </summary>
        /// <param name="listForEdit"></param>
        /// <param name="listButton"></param>
        /// <returns></returns>
        [OperationContract]
        List<UdfRecordSetLine> QueryUdfConfig(ref List<UdfDisplayForEdit> listForEdit, ref List<UdfButton> listButton);

        /// <summary>
        /// 请使用此方法替代QueryUdfConfig，对于中间丢失的按钮类型，甚至无法返回
        /// </summary>
        /// <param name="listButton"></param>
        /// <param name="udfButtonFiltersDic"></param>
        /// <returns></returns>
        List<UdfRecordSetLine> QueryUdfConfig2(ref List<UdfButton> listButton, ref Dictionary<string, List<UdfButtonFilterRule>> udfButtonFiltersDic);

        /// <summary>
        /// 保存用户的分页大小和选择的字符串
        /// </summary>
        /// <param name="udfpagesize"></param>
        [OperationContract]
        void SaveUdfPageSize(udfpagesize udfpagesize);

        #region 页面的显示字段/显示的角色

        /// <summary>
        /// 查询页面的显示字段/显示的角色
        /// </summary>
        [OperationContract]
        List<UdfDisplayForEditRoleQueryDTO> QueryUdfDisplayForEditRole();

        /// <summary>
        /// Filtered counterpart of QueryUdfDisplayForEditRole. The search parameters are passed by
        /// ref, so values the service writes into them are visible to the caller.
        /// </summary>
        [OperationContract]
        List<UdfDisplayForEditRoleQueryDTO> QueryUdfDisplayForEditRoleBySearchParameters(ref SearchParameters searchParameters);


        /// <summary>
        /// 删除页面的显示字段/显示的角色
        /// </summary>
        [OperationContract]
        void DeleteUdfDisplayEditRole(List<string> guid);

        /// <summary>
        /// 保存页面的显示字段/显示的角色
        /// </summary>
        [OperationContract]
        void SetDisplayForEditRole(List<string> guids, string roleId);
        #endregion

        #region 角色菜单权限维护

        /// <summary>
        /// 获取用户系统菜单权限(如果用户是管理员，则查询所有)
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        UdfAuthorize GetUdfAuthorize();

        /// <summary>
        /// 根据菜单ID查询菜单明细和包含的功能列表
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        UdfAuthorize GetUdfMenuAndFunction(GetUdfMenuAndFunctionParam param);

        /// <summary>
        /// 保存菜单基本信息
        /// </summary>
        /// <param name="udfMenuQueryDTO"></param>
        /// <param name="udfFunctionQueryDTO"></param>
        /// <returns></returns>
        [OperationContract]
        string InsertUdfMenuAndFunction(UdfMenuQueryDTO udfMenuQueryDTO, UdfFunctionQueryDTO udfFunctionQueryDTO);

        /// <summary>
        /// 删除菜单
        /// </summary>
        /// <param name="menuId"></param>
        /// <param name="sysId"></param>
        /// <returns></returns>
        [OperationContract]
        string DeleteUdfMenuAndFunction(string menuId, string sysId);


        #endregion

        #region 快速查询条件维护

        /// <summary>
        /// 查询查询模板列表
        /// </summary>
        /// <param name="searchParameter"></param>
        /// <returns></returns>
        List<QueryTemplateQueryDTO> SearchQueryTemplateList(SearchParameters searchParameter);

        /// <summary>
        /// 按条件批量设置组
        /// </summary>
        /// <param name="guids"></param>
        /// <param name="gruop"></param>
        void SetSysFormat_Group(List<string> guids, string gruop);

        /// <summary>
        /// 按条件批量设置格式
        /// </summary>
        void SetSysFormt_Format(string groupid, string sysid, string format, string coltype, string entryRange);

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="dto"></param>
        void SaveSysFormat(SysFormatEditDTO dto);
        /// <summary>
        /// 按条件批量设置启用状态
        /// </summary>
        void SetSysFormt_Active(string group, string sysid, string active);
        #endregion

        /// <summary>
        /// 获取所有类型TypeName
        /// </summary>
        [OperationContract]
        Dictionary<string, string> GetAllUdfTypeName();

        /// <summary>
        /// 获取当前用户Udf配置
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<UdfDisplayForToolTip> GetCurrentUserUdfDisplayForToolTip();

        /// <summary>
        /// 判断当前用户userId：group，是否存在配置
        /// </summary>
        /// <param name="ttid"></param>
        /// <returns></returns>
        bool QueryUdfConfigByLogin(string ttid);

        /// <summary>
        /// 获取模型信息
        /// </summary>
        /// <param name="searchDTO"></param>
        /// <returns></returns>
        UdfListModelDescribeDTO GetUdfListModelDescribeDTO(UdfListModelDescribeSearchDTO searchDTO);

        /// <summary>
        /// 查询SAYSID_FORMAT列表
        /// </summary>
        /// <param name="searchParameters"></param>
        /// <returns></returns>
        List<SysFormatQueryDTO> GetSysFormatQuery(SearchParameters searchParameters);

        /// <summary>
        /// 注册插件服务
        /// </summary>
        void RegisterPluginServiceUdfModel(List<UdfListModelDescribeDTO> modelDis);

        /// <summary>
        /// 新增/编辑菜单
        /// </summary>
        /// <param name="udfMenuQueryDTO"></param>
        /// <returns></returns>
        string SaveUdfMenu(UdfMenuQueryDTO udfMenuQueryDTO);

        /// <summary>
        /// 获取定制化页面的Json结构
        /// </summary>
        SCM.Configration.DTO.Udf.UIPage.CustomPageJsonDTO GetCustomPageJson(SCM.Configration.DTO.Udf.UIPage.GetUICustomJsonParam param);

        /// <summary>
        /// 获取定制化模块
        /// </summary>
        /// <returns></returns>
        List<SCM.Configration.DTO.Udf.UIPage.CustomModuleDTO> GetCustomModuleAll();


        #region 菜单
        /// <summary>
        ///获取菜单
        /// </summary>
        /// <param name="searchParameters"></param>
        /// <returns></returns>
        List<UdfMenuQueryDTO> GetUdfMenuQuery(SearchParameters searchParameters);
        #endregion

    }
}
