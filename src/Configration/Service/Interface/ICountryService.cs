using SCM.Configration.DTO.Edit;
using SCM.Configration.DTO.Query;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using System.Collections.Generic;

namespace SCM.Configration.Service.Interface
{
    /// <summary>
    /// 国家群Country Contract Interface
    /// </summary>
    public interface ICountryService
    {
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="search">query params</param>
        /// <returns>list</returns>
        List<CountryQueryDTO> GetCountryList(ref SearchParameters search);

        /// <summary>
        /// 创建国家
        /// </summary>
        void CreateCountry(CountryEditDTO dto);

        /// <summary>
        /// 编辑
        /// </summary>
        void UpdateCountry(CountryEditDTO dto);

        /// <summary>
        /// 转换编辑实体根据Code2
        /// </summary>
        CountryEditDTO GetCountryByCode2(string countryCode2);

        /// <summary>
        /// 转换编辑实体根据Code3
        /// </summary>
        CountryEditDTO GetCountryByCode3(string countryCode3);

        /// <summary>
        /// 转换编辑实体根据CodeNum
        /// </summary>
        CountryEditDTO GetCountryByNum(string countryCodeNum);

        /// <summary>
        /// 删除
        /// </summary>
        void DeleteCountry(string id);
    }
}
