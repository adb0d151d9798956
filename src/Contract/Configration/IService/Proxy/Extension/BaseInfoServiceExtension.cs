/*
 * Extension methods on IBaseInfoService look up master data by key: locations, customers and their
 * BU records, service providers, transport modes, items, zones, streets, counties, companies,
 * factories, cost centers, projects, warehouses, customer locations and package conversions. Each
 * lookup turns its keys into ConditionItem filters on a single requested page of SearchParameters
 * and passes that to one of the service's query methods. Single-record lookups ask for a page size
 * of 1 and return the first row or null. Many list lookups return an empty list for empty input
 * without querying. Several methods call BaseInfoServiceProxy.GetInstance() instead of the
 * receiver, and ComplexSearchParameters is the shared builder for the location and
 * customer-location overloads.
 */
using Quantum.Framework;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using SCM.Configration.DTO.Edit;
using SCM.Configration.DTO.Query;
using SCM.Configration.Service.Interface;
using SCM.Contract.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SCM.Contract.Configration.IService.Proxy.Extension
{
    /// <summary>
    /// The class has no fields, so calls share no state here; each query method builds its own
    /// SearchParameters and hands it to the service.
    /// </summary>
    public static class BaseInfoServiceExtension
    {
        /// <summary>
        /// Matches locations whose column named by field is one of locationGIDs, so the caller
        /// picks the column (GetLocationByID passes "LocationID" and GetLocationByGID passes
        /// "LocationGID"). The field string is passed through unchecked and must name a column the
        /// location query understands.
        /// </summary>
        public static List<LocationQueryDTO> GetLocationQuery(this IBaseInfoService proxy, string field, string[] locationGIDs)
        {
            // IsPaging is false and PageSize is 99999, so the request is for the whole match set
            // in one call, ordered by LocationGID descending.
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 99999,
                    IsPaging = false,
                    SortField = "LocationGID",
                    SortDirection = "DESC"
                }
            };
            // The In condition holds the caller's array itself, not a copy.
            parames.QueryModel.Items.Add(new ConditionItem { Field = field, Method = QueryMethod.In, Value = locationGIDs });
            // The parameters go by ref, so the service may write back into parames; nothing here
            // reads it again.
            return proxy.GetQueryLocationModeList(ref parames);
        }

        /// <summary>
        /// Same query as GetLocationQuery with the column fixed to LocationGID. There is no
        /// empty-input guard, so an empty or null array reaches the service unchanged.
        /// </summary>
        public static List<LocationQueryDTO> GetLocationByGIDs(this IBaseInfoService proxy, string[] locationGIDs)
        {
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 99999,
                    IsPaging = false,
                    SortField = "LocationGID",
                    SortDirection = "DESC"
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "LocationGID", Method = QueryMethod.In, Value = locationGIDs });
            return proxy.GetQueryLocationModeList(ref parames);
        }

        /// <summary>
        /// Wraps the one ID in a one-element array and reuses GetLocationQuery on LocationID. A
        /// null ID becomes an array holding one null value, not an empty array.
        /// </summary>
        public static LocationQueryDTO GetLocationByID(this IBaseInfoService proxy, string locationID)
        {
            var list = GetLocationQuery(proxy, "LocationID", new string[] { locationID });
            // If several locations share the ID, the first row in the order the service returns is
            // used; the requested order is LocationGID descending.
            if (list.Any())
                return list.First();
            return null;
        }

        /// <summary>
        /// Same as GetLocationByID but on the LocationGID column, returning null when nothing
        /// matches.
        /// </summary>
        public static LocationQueryDTO GetLocationByGID(this IBaseInfoService proxy, string locationGID)
        {
            var list = GetLocationQuery(proxy, "LocationGID", new string[] { locationGID });
            if (list.Any())
                return list.First();
            return null;
        }
        /// <summary>
        /// 根据城市获取地点列表
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="city">城市</param>
        /// <param name="locationName"></param>
        /// <param name="domainName">来源系统</param>
        public static List<LocationQueryDTO> GetLocationQueryByCityLocationName(this IBaseInfoService proxy, string city, string locationName, string domainName,string ruleValue)
        {
            // Full result set in one unpaged request, like the other location lookups.
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 99999,
                    IsPaging = false,
                    SortField = "LocationGID",
                    SortDirection = "DESC"
                }
            };
            // Only the exact string "20" drops the city filter. For example, ruleValue "20" with
            // name "Depot" sends one condition (LocationName = "Depot"), while "10", an empty
            // string or null sends both CityID = city and LocationName = "Depot", which must both
            // hold.
            if (ruleValue == "20")
            {
                parames.QueryModel.Items.Add(new ConditionItem { Field = "LocationName", Method = QueryMethod.Equal, Value = locationName });
            }
            else
            {
                // The city argument is compared with the CityID column by equality, so it must be
                // the ID value and not a display name.
                parames.QueryModel.Items.Add(new ConditionItem { Field = "CityID", Method = QueryMethod.Equal, Value = city });
                parames.QueryModel.Items.Add(new ConditionItem { Field = "LocationName", Method = QueryMethod.Equal, Value = locationName });
            }
            return proxy.GetQueryLocationModeList(ref parames);
        }

        /// <summary>
        /// Looks customers up by CustomerID only, with no active-flag filter and no empty-input
        /// guard. A null list throws when ToArray is called.
        /// </summary>
        public static List<CustomerQueryDTO> GetCustomerList(this IBaseInfoService proxy, List<string> customerIDs)
        {
            // PageSize 9999 caps the request; IsPaging and sort are left at their defaults here,
            // unlike the location lookups.
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 9999
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "CustomerID", Method = QueryMethod.In, Value = customerIDs.ToArray() });
            return proxy.GetQueryCustomerModeList(ref parames);
        }

        /// <summary>
        /// Each key may be either a customer ID or GID, and only rows with IS_ACTIVE = "Y" are
        /// requested. There is no empty check, so a null list throws at ToArray.
        /// </summary>
        public static List<CustomerQueryDTO> GetCustomerByGIDList(this IBaseInfoService proxy, List<string> customerIDs)
        {
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 9999
                }
            };
            // The active filter has no OrGroup, so it applies alongside the ID-or-GID group below.
            parames.QueryModel.Items.Add(new ConditionItem { Field = "IS_ACTIVE", Method = QueryMethod.Equal, Value = "Y" });
            // The ID and GID conditions share OrGroup "customer" and the same key array, so a key
            // can match in either column; e.g. keys ["C01", "G77"] can find one customer by ID and
            // another by GID.
            parames.QueryModel.Items.Add(new ConditionItem { Field = "CustomerID", OrGroup = "customer", Method = QueryMethod.In, Value = customerIDs.ToArray() });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "CustomerGID", OrGroup = "customer", Method = QueryMethod.In, Value = customerIDs.ToArray() });
            return proxy.GetQueryCustomerModeList(ref parames);
        }

        /// <summary>
        /// 根据客户编号获取客户信息
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="customerIDs">客户编号数组</param>
        /// <returns></returns>
        public static List<CustomerQueryDTO> GetCustomerByGIDList(this IBaseInfoService proxy, params string[] customerIDs)
        {
            if (!customerIDs.TryAny())
            {
                return new List<CustomerQueryDTO>();
            }
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 9999
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "IS_ACTIVE", Method = QueryMethod.Equal, Value = "Y" });
            // ToArray on an array makes a copy, so each condition gets its own array with the same
            // keys.
            parames.QueryModel.Items.Add(new ConditionItem { Field = "CustomerID", OrGroup = "customer", Method = QueryMethod.In, Value = customerIDs.ToArray() });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "CustomerGID", OrGroup = "customer", Method = QueryMethod.In, Value = customerIDs.ToArray() });
            return proxy.GetQueryCustomerModeList(ref parames);
        }
        /// <summary>
        /// 获取客户信息不要身份过滤
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="customerIDs"></param>
        /// <returns></returns>
        public static List<CustomerQueryDTO> GetCustomerByIDListNoDataInsulate(this IBaseInfoService proxy, IEnumerable<string> customerIDs)
        {
            // Null or empty input gives an empty list and no service call.
            if (customerIDs.IsNullOrEmpty())
            {
                return new List<CustomerQueryDTO>();
            }
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 9999
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "IS_ACTIVE", Method = QueryMethod.Equal, Value = "Y" });
            // The caller's IEnumerable is stored as the condition value as it is, not copied into
            // an array, so the service reads the sequence the caller passed.
            parames.QueryModel.Items.Add(new ConditionItem { Field = "CustomerID", Method = QueryMethod.In, Value = customerIDs });
            return proxy.GetQueryCustomerModeListNoUserIdentityFilter(ref parames);
        }
        /// <summary>
        /// 获取客户信息不要身份过滤
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="customerGIDs"></param>
        /// <returns></returns>
        public static List<CustomerQueryDTO> GetCustomerByGIDListNoDataInsulate(this IBaseInfoService proxy, IEnumerable<string> customerGIDs)
        {
            if (customerGIDs.IsNullOrEmpty())
            {
                return new List<CustomerQueryDTO>();
            }
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 9999
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "IS_ACTIVE", Method = QueryMethod.Equal, Value = "Y" });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "CustomerGID", Method = QueryMethod.In, Value = customerGIDs });
            return proxy.GetQueryCustomerModeListNoUserIdentityFilter(ref parames);
        }
        /// <summary>
        /// 获取一个货主的信息
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="customerID">编号或GID</param>
        /// <returns></returns>
        public static CustomerQueryDTO GetCustomerMode(this IBaseInfoService proxy, string customerID)
        {
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 1
                }
            };
            // Both equality conditions share OrGroup "1" and use the same value, so the key is
            // tested against CustomerID and CustomerGID.
            parames.QueryModel.Items.Add(new ConditionItem { Field = "CustomerID", OrGroup = "1", Method = QueryMethod.Equal, Value = customerID });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "CustomerGID", OrGroup = "1", Method = QueryMethod.Equal, Value = customerID });
            var list = proxy.GetQueryCustomerModeList(ref parames);
            if (list.Any())
            {
                return list.First();
            }
            return null;
        }
        /// <summary>
        /// 获取一个货主的信息(Bu表)
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="customerID">编号或GID</param>
        /// <returns></returns>
        public static CustomerQueryDTO GetCustomerBuMode(this IBaseInfoService proxy, string customerID)
        {
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 1
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "CustomerID", OrGroup = "1", Method = QueryMethod.Equal, Value = customerID });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "CustomerGID", OrGroup = "1", Method = QueryMethod.Equal, Value = customerID });
            var list = proxy.GetQueryCustomerBuModeList(ref parames);
            if (list.Any())
            {
                return list.First();
            }
            return null;
        }
        /// <summary>
        ///  根据客户编号获取客户BU信息
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="customerIDs">客户编号数组</param>
        /// <returns></returns>
        public static List<CustomerQueryDTO> GetCustomerBuByGIDList(this IBaseInfoService proxy, List<string> customerIDs)
        {
            if (!customerIDs.TryAny())
            {
                return new List<CustomerQueryDTO>();
            }
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 9999
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "IS_ACTIVE", Method = QueryMethod.Equal, Value = "Y" });
            // The ID and GID conditions share OrGroup "customerBu" so either column can match each
            // key.
            parames.QueryModel.Items.Add(new ConditionItem { Field = "CustomerID", OrGroup = "customerBu", Method = QueryMethod.In, Value = customerIDs.ToArray() });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "CustomerGID", OrGroup = "customerBu", Method = QueryMethod.In, Value = customerIDs.ToArray() });
            return proxy.GetQueryCustomerBuModeList(ref parames);
        }
        /// <summary>
        /// 根据客户编号获取客户信息
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="customerIDs">客户编号数组</param>
        /// <returns></returns>
        public static List<CustomerQueryDTO> GetCustomerBuByGIDList(this IBaseInfoService proxy, params string[] customerIDs)
        {
            if (!customerIDs.TryAny())
            {
                return new List<CustomerQueryDTO>();
            }
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 9999
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "IS_ACTIVE", Method = QueryMethod.Equal, Value = "Y" });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "CustomerID", OrGroup = "customerBu", Method = QueryMethod.In, Value = customerIDs.ToArray() });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "CustomerGID", OrGroup = "customerBu", Method = QueryMethod.In, Value = customerIDs.ToArray() });
            return proxy.GetQueryCustomerModeList(ref parames);
        }

        /// <summary>
        /// 获取某个SP的信息
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="sp">编号或GID</param>
        /// <returns></returns>
        public static ServiceProviderQueryDTO GetServiceProviderMode(this IBaseInfoService proxy, string sp)
        {
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 1
                }
            };
            // GID and ID conditions share OrGroup "1", so the single key can match either column.
            parames.QueryModel.Items.Add(new ConditionItem { Field = "ServiceProviderGID", OrGroup = "1", Method = QueryMethod.Equal, Value = sp });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "ServiceProviderID", OrGroup = "1", Method = QueryMethod.Equal, Value = sp });
            var list = proxy.GetQueryServiceProviderModeList(ref parames);
            if (list.Any())
            {
                return list.First();
            }
            return null;
        }
        /// <summary>
        /// 根据编号获取某个SP的信息
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="spid">编号</param>
        /// <returns></returns>
        public static ServiceProviderQueryDTO GetServiceProviderByID(this IBaseInfoService proxy, string spid)
        {
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 1
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "ServiceProviderID", Method = QueryMethod.Equal, Value = spid });
            var list = proxy.GetQueryServiceProviderModeList(ref parames);
            if (list.Any())
            {
                return list.First();
            }
            return null;
        }

        /// <summary>
        /// 批量获取SP列表
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="listKey">编号或GID</param>
        /// <returns></returns>
        public static List<ServiceProviderQueryDTO> GetServiceProviderModeList(this IBaseInfoService proxy, List<string> listKey)
        {
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 9999
                }
            };
            // Both In conditions share OrGroup "1" and the active condition below has none, so
            // each row must be active and match the keys in one of the two columns.
            parames.QueryModel.Items.Add(new ConditionItem { Field = "ServiceProviderGID", OrGroup = "1", Method = QueryMethod.In, Value = listKey.ToArray() });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "ServiceProviderID", OrGroup = "1", Method = QueryMethod.In, Value = listKey.ToArray() });
            // The active flag for service providers is filtered on "IsActive", as for items and
            // locations; most other entities in this class use "IS_ACTIVE".
            parames.QueryModel.Items.Add(new ConditionItem { Field = "IsActive", Method = QueryMethod.Equal, Value = "Y" });
            return proxy.GetQueryServiceProviderModeList(ref parames);
        }
        /// <summary>
        /// 获取某个TransportMode的信息
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="tm">编号或GID</param>
        /// <returns></returns>
        public static TransportModeQueryDTO GetTransportMode(this IBaseInfoService proxy, string tm)
        {
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 1
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "TransportModeID", OrGroup = "1", Method = QueryMethod.Equal, Value = tm });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "TransportModeGID", OrGroup = "1", Method = QueryMethod.Equal, Value = tm });
            var list = proxy.GetQueryTransportModeModeList(ref parames);
            if (list.Any())
            {
                return list.First();
            }
            return null;
        }

        /// <summary>
        /// Batch transport-mode lookup restricted to IS_ACTIVE = "Y", matching each key against GID
        /// or ID; empty input returns an empty list without a call.
        /// </summary>
        public static List<TransportModeQueryDTO> GetTransportModeList(this IBaseInfoService proxy, params string[] listKey)
        {
            if(!listKey.TryAny())
            {
                return new List<TransportModeQueryDTO>();
            }
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 9999
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "TransportModeGID", OrGroup = "1", Method = QueryMethod.In, Value = listKey.ToArray() });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "TransportModeID", OrGroup = "1", Method = QueryMethod.In, Value = listKey.ToArray() });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "IS_ACTIVE", Method = QueryMethod.Equal, Value = "Y" });
            return proxy.GetQueryTransportModeModeList(ref parames);
        }

        /// <summary>
        /// Items by ItemID only, through the receiver's GetQueryItemModeList, with no active
        /// filter; empty input returns an empty list.
        /// </summary>
        public static List<ItemQueryDTO> GetItemByIds(this IBaseInfoService proxy, List<string> itemIDs)
        {
            if (!itemIDs.TryAny())
            {
                return new List<ItemQueryDTO>();
            }
            // PageSize 99999 with no sort field; the other paging fields keep their defaults.
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 99999
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "ItemID", Method = QueryMethod.In, Value = itemIDs.ToArray() });
            return proxy.GetQueryItemModeList(ref parames);
        }

        /// <summary>
        /// 获取物料信息不需要模拟
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="itemIDs"></param>
        /// <returns></returns>
        public static List<ItemQueryDTO> GetItemByIdsNoDataInsulate(this IBaseInfoService proxy, List<string> itemIDs)
        {
            if (!itemIDs.TryAny())
            {
                return new List<ItemQueryDTO>();
            }
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 99999
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "ItemID", Method = QueryMethod.In, Value = itemIDs.ToArray() });
            return proxy.GetQueryItemModeListNoDataInsulate(ref parames);
        }

        /// <summary>
        /// Like GetItemByIds but on the ItemGID column.
        /// </summary>
        public static List<ItemQueryDTO> GetItemByGIDs(this IBaseInfoService proxy, List<string> itemGIDs)
        {
            if (!itemGIDs.TryAny())
            {
                return new List<ItemQueryDTO>();
            }
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 99999
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "ItemGID", Method = QueryMethod.In, Value = itemGIDs.ToArray() });
            return proxy.GetQueryItemModeList(ref parames);
        }

        /// <summary>
        /// 根据GID获取物料信息不需要模拟
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="itemGIDs"></param>
        /// <returns></returns>
        public static List<ItemQueryDTO> GetItemByGIDsNoDataInsulate(this IBaseInfoService proxy, List<string> itemGIDs)
        {
            if (!itemGIDs.TryAny())
            {
                return new List<ItemQueryDTO>();
            }
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 99999
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "ItemGID", Method = QueryMethod.In, Value = itemGIDs.ToArray() });
            return proxy.GetQueryItemModeListNoDataInsulate(ref parames);
        }

        /// <summary>
        /// 根据GID获取某个Item的编辑信息
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="itemGID">编号</param>
        /// <returns></returns>
        public static ItemEditDTO GetItemByGID(this IBaseInfoService proxy, string itemGID)
        {
            var dto = proxy.GetItemEditDTO(itemGID);

            // A DTO that comes back with an empty ItemGID counts as not found, so callers get null
            // both for a missing DTO and for an empty one.
            if (dto != null && !string.IsNullOrEmpty(dto.ItemGID))
                return dto;
            return null;
        }
        /// <summary>
        /// 获取某个Item的信息
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="itemID">编号</param>
        /// <returns></returns>
        public static ItemQueryDTO GetItemByID(this IBaseInfoService proxy, string itemID)
        {
            var list = GetItemByIds(proxy, new List<string>() { itemID });
            if (list.Any())
            {
                return list.First();
            }
            return null;
        }

        /// <summary>
        /// Both conditions lack an OrGroup, so the zone must match the zone type on ZoneTypePSC and
        /// the ID on ZoneID. Returns the first match or null.
        /// </summary>
        public static ZoneQueryDTO GetZoneMode(this IBaseInfoService proxy, string zoneID, string zoneType)
        {
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 1
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "ZoneTypePSC", Method = QueryMethod.Equal, Value = zoneType });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "ZoneID", Method = QueryMethod.Equal, Value = zoneID });
            var list = proxy.GetQueryZoneModeList(ref parames);
            if (list.Any())
            {
                return list.First();
            }
            return null;
        }

        /// <summary>
        /// Active zones whose ID or GID is in zoneIds. The query goes through
        /// BaseInfoServiceProxy.GetInstance() rather than the proxy argument, which here only
        /// serves as the extension target.
        /// </summary>
        public static List<ZoneQueryDTO> GetZoneModeList(this IBaseInfoService proxy, List<string> zoneIds)
        {
            if (!zoneIds.TryAny())
            {
                return new List<ZoneQueryDTO>();
            }
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 9999
                }
            };
            // ZoneID and ZoneGID share OrGroup "zone" so each key may be either form.
            parames.QueryModel.Items.Add(new ConditionItem { Field = "ZoneID", OrGroup = "zone", Method = QueryMethod.In, Value = zoneIds.ToArray() });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "ZoneGID", OrGroup = "zone", Method = QueryMethod.In, Value = zoneIds.ToArray() });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "IS_ACTIVE", Method = QueryMethod.Equal, Value = "Y" });
            return BaseInfoServiceProxy.GetInstance().GetQueryZoneModeList(ref parames);
        }

        /// <summary>
        /// 根据一组街道的name获取街道列表
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="streetNames">一组街道名称</param>
        /// <returns></returns>
        public static List<StreetQueryDTO> GetStreetModeListByStreetName(this IBaseInfoService proxy, params string[] streetNames)
        {
            if (!streetNames.TryAny())
            {
                return new List<StreetQueryDTO>();
            }
            // The page size equals the number of names passed; e.g. three names give PageSize 3,
            // so the request asks for as many rows as there are names.
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = streetNames.Count()
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "IS_ACTIVE", Method = QueryMethod.Equal, Value = "Y" });
            // The value is produced with TryArray, while most other methods here use ToArray or
            // pass the array directly.
            parames.QueryModel.Items.Add(new ConditionItem { Field = "STREET_NAME", Method = QueryMethod.In, Value = streetNames.TryArray() });
            return BaseInfoServiceProxy.GetInstance().GetStreetList(ref parames);
        }

        /// <summary>
        /// 根据一组区县id获取区县列表
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="countyIDs">一组区县id</param>
        /// <returns></returns>
        public static List<CountyInfoQueryDTO> GetCountyModeList(this IBaseInfoService proxy, params string[] countyIDs)
        {
            if (!countyIDs.TryAny())
            {
                return new List<CountyInfoQueryDTO>();
            }
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = countyIDs.Count()
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "IS_ACTIVE", Method = QueryMethod.Equal, Value = "Y" });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "CountyID", Method = QueryMethod.In, Value = countyIDs });
            // GetCountyByPage takes the parameters by value, not by ref like most of the other
            // service calls here.
            return BaseInfoServiceProxy.GetInstance().GetCountyByPage(parames);
        }

        /// <summary>
        /// Companies whose COMPANY_ID or COMPANY_GID is in the keys, with no active-flag filter.
        /// The receiver is unused; the singleton runs the query.
        /// </summary>
        public static List<CompanyQueryDTO> GetCompanyModeList(this IBaseInfoService prox, params string[] companyIDs)
        {
            if (!companyIDs.TryAny())
            {
                return new List<CompanyQueryDTO>();
            }
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 9999
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "COMPANY_ID", OrGroup = "company", Method = QueryMethod.In, Value = companyIDs });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "COMPANY_GID", OrGroup = "company", Method = QueryMethod.In, Value = companyIDs });
            return BaseInfoServiceProxy.GetInstance().GetCompanyQueryDTOList(ref parames);
        }

        /// <summary>
        /// Factories by FACTORY_ID or FACTORY_GID through the singleton, with no active filter; the
        /// shared OrGroup name is "factrory".
        /// </summary>
        public static List<FactoryQueryDTO> GetFactoryModeList(this IBaseInfoService prox, params string[] factoryIDs)
        {
            if (!factoryIDs.TryAny())
            {
                return new List<FactoryQueryDTO>();
            }
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 9999
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "FACTORY_ID", OrGroup = "factrory", Method = QueryMethod.In, Value = factoryIDs });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "FACTORY_GID", OrGroup = "factrory", Method = QueryMethod.In, Value = factoryIDs });
            return BaseInfoServiceProxy.GetInstance().GetFactoryQueryDTOList(ref parames);
        }

        /// <summary>
        /// Active cost centers matched on ID or GID through the singleton; the active condition
        /// sits outside the OR group, so it must hold as well.
        /// </summary>
        public static List<CostCenterQueryDTO> GetCostCenterModeList(this IBaseInfoService prox, params string[] costcenterIDs)
        {
            if (!costcenterIDs.TryAny())
            {
                return new List<CostCenterQueryDTO>();
            }
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 9999
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "COST_CENTER_ID", OrGroup = "costcenter", Method = QueryMethod.In, Value = costcenterIDs });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "COST_CENTER_GID", OrGroup = "costcenter", Method = QueryMethod.In, Value = costcenterIDs });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "IS_ACTIVE", Method = QueryMethod.Equal, Value = "Y" });
            return BaseInfoServiceProxy.GetInstance().GetCostCenterQueryDTOList(ref parames);
        }

        /// <summary>
        /// Active projects by PROJECT_ID or PROJECT_GID, built the same way as the cost-center
        /// lookup.
        /// </summary>
        public static List<ProjectQueryDTO> GetProjectModeList(this IBaseInfoService prox, params string[] projectIDs)
        {
            if (!projectIDs.TryAny())
            {
                return new List<ProjectQueryDTO>();
            }
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 9999
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "PROJECT_ID", OrGroup = "project", Method = QueryMethod.In, Value = projectIDs });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "PROJECT_GID", OrGroup = "project", Method = QueryMethod.In, Value = projectIDs });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "IS_ACTIVE", Method = QueryMethod.Equal, Value = "Y" });
            return BaseInfoServiceProxy.GetInstance().GetProjectQueryDTOList(ref parames);
        }

        /// <summary>
        /// Active warehouses by WAREHOUSE_GID or WAREHOUSE_ID, with the GID condition listed first,
        /// through the singleton.
        /// </summary>
        public static List<WareHouseQueryDTO> GetWareHouseModeList(this IBaseInfoService prox, params string[] warehouseIDs)
        {
            if (!warehouseIDs.TryAny())
            {
                return new List<WareHouseQueryDTO>();
            }
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 9999
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "WAREHOUSE_GID", OrGroup = "warehouse", Method = QueryMethod.In, Value = warehouseIDs });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "WAREHOUSE_ID", OrGroup = "warehouse", Method = QueryMethod.In, Value = warehouseIDs });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "IS_ACTIVE", Method = QueryMethod.Equal, Value = "Y" });
            return BaseInfoServiceProxy.GetInstance().GetWareHouseQueryDTOList(ref parames);
        }

        /// <summary>
        /// 获取item集合信息，已做过滤
        /// </summary>
        /// <param name="prox"></param>
        /// <param name="itemIDs"></param>
        /// <returns></returns>
        public static List<ItemQueryDTO> GetItemModeList(this IBaseInfoService prox, params string[] itemIDs)
        {
            if (!itemIDs.TryAny())
            {
                return new List<ItemQueryDTO>();
            }
            // Sorted by ItemID with PageSize 15000, a larger page than the other item lookups
            // request.
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    SortField = "ItemID",
                    PageSize = 15000
                }
            };
            parames.QueryModel.Items.Add(new ConditionItem { Field = "ItemID", OrGroup = "item", Method = QueryMethod.In, Value = itemIDs.ToArray() });
            // IsNot "N" keeps any item whose flag is not "N", so rows with other values are
            // included, not only those flagged "Y".
            parames.QueryModel.Items.Add(new ConditionItem { Field = "IsActive", Method = QueryMethod.IsNot, Value = "N" });
            // The user may be null; the null-conditional check below then skips the owner filter.
            var user = Quantum.FrameWorkCore.UserSession.UserContext.GetLoginUser();
            // Only customer users get the owner filter. For everyone else, items of any owner are
            // returned.
            if (user?.UserIdentity == SCM.TMS7.DTO.Enum.UserIdentity.Customer)
            {
                // The two OwnerGID conditions share OrGroup "owner", so an item is kept if it
                // belongs to the user's customer or has no owner; e.g. a user with CustomerGID
                // "G9" sees items owned by "G9" and unowned items, but not those owned by "G5".
                parames.QueryModel.Items.Add(new ConditionItem { Field = "OwnerGID", OrGroup = "owner", Method = QueryMethod.Equal, Value = user.CustomerGID });
                parames.QueryModel.Items.Add(new ConditionItem { Field = "OwnerGID", OrGroup = "owner", Method = QueryMethod.Equal, Value = null });
                if (string.IsNullOrEmpty(parames.PageInfo.SortField))
                {
                    if (!string.IsNullOrEmpty(user.ListApps.FirstOrDefault().DBType) && user.ListApps.FirstOrDefault().DBType.ToUpper() == "ORACLE")
                    {
                        parames.PageInfo.SortField = "OwnerID ASC, CreatedDate DESC "; //oracle启用前端排序DESC 排前面,此处会导致排序后分页不正确
                    }
                    else
                    {
                        parames.PageInfo.SortField = "OwnerID DESC, CreatedDate DESC "; //oracle启用前端排序DESC 排前面,此处会导致排序后分页不正确
                    }
                }
            }
            // The query runs on the BaseInfoServiceProxy singleton, not on prox.
            return BaseInfoServiceProxy.GetInstance().GetQueryItemModeList(ref parames);
        }

        /// <summary>
        /// Shared builder: page 1, PageSize 15000, the given sort field and a fresh QueryModel with
        /// a new empty Items list. Null or empty items leave the list empty so callers can still
        /// append conditions to it.
        /// </summary>
        public static SearchParameters ComplexSearchParameters(string sortFileld, List<ConditionItem> items)
        {
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    SortField = sortFileld,
                    PageSize = 15000
                }, QueryModel = new QueryModel() { Items = new List<ConditionItem>() }
            };
            if (items != null && items.Count > 0)
            {
                // AddRange copies the references, so later additions to parames do not change the
                // caller's list, but the ConditionItem objects are shared.
                parames.QueryModel.Items.AddRange(items);
            }
            return parames;
        }

        /// <summary>
        /// Runs caller-built conditions against locations sorted by LocationID, always adding
        /// IsActive = "Y" after the caller's conditions. A null items list is accepted because
        /// ComplexSearchParameters allows it.
        /// </summary>
        public static List<LocationQueryDTO> GetLocationModeList(this IBaseInfoService prox, List<ConditionItem> items)
        {
            var parames = ComplexSearchParameters("LocationID", items);
            parames.QueryModel.Items.Add(new ConditionItem { Field = "IsActive", Method = QueryMethod.Equal, Value = "Y" });
            return BaseInfoServiceProxy.GetInstance().GetQueryLocationModeList(ref parames);
        }

        /// <summary>
        /// Active locations whose LocationName is one of the given names; empty input returns an
        /// empty list.
        /// </summary>
        public static List<LocationQueryDTO> GetLocationModeListByName(this IBaseInfoService prox, params string[] locationName)
        {
            if (!locationName.TryAny())
            {
                return new List<LocationQueryDTO>();
            }
            // Passing a List<ConditionItem> selects the condition-list overload of
            // GetLocationModeList, not the params string overload below.
            return prox.GetLocationModeList(new List<ConditionItem>() {
                new ConditionItem { Field = "LocationName", Method = QueryMethod.In, Value = locationName} });
        }

        /// <summary>
        /// Active locations matched on LocationID or LocationGID in OrGroup "srcLocation", so each
        /// key may be in either form.
        /// </summary>
        public static List<LocationQueryDTO> GetLocationModeList(this IBaseInfoService prox, params string[] locationGID)
        {
            if (!locationGID.TryAny())
            {
                return new List<LocationQueryDTO>();
            }
            return prox.GetLocationModeList(new List<ConditionItem>() {
                new ConditionItem { Field = "LocationID",OrGroup = "srcLocation", Method = QueryMethod.In, Value = locationGID},
                new ConditionItem { Field = "LocationGID",OrGroup = "srcLocation", Method = QueryMethod.In, Value = locationGID},
            });
        }

        /// <summary>
        /// Active locations whose Address exactly equals one of the given strings, using the
        /// condition-list overload.
        /// </summary>
        public static List<LocationQueryDTO> GetLocationModeListByAddress(this IBaseInfoService prox, params string[] address)
        {
            if (!address.TryAny())
            {
                return new List<LocationQueryDTO>();
            }
            return prox.GetLocationModeList(new List<ConditionItem>() {
                new ConditionItem { Field = "Address", Method = QueryMethod.In, Value = address},
            });
        }

        /// <summary>
        /// 根据客户编号或GID获取客户地址信息
        /// </summary>
        /// <param name="prox"></param>
        /// <param name="customerIds"></param>
        /// <returns></returns>
        public static List<CustomerLocationQueryDTO> GetCustomerLocationModeList(this IBaseInfoService prox, params string[] customerIds)
        {
            if (!customerIds.TryAny())
            {
                return new List<CustomerLocationQueryDTO>();
            }
            return prox.GetCustomerLocationModeList(new List<ConditionItem>() {
                new ConditionItem { Field = "CustomerGID",OrGroup="customerIds", Method = QueryMethod.In, Value = customerIds},
                new ConditionItem { Field = "CustomerID",OrGroup="customerIds", Method = QueryMethod.In, Value = customerIds}
            });
        }

        /// <summary>
        /// Customer locations for caller-built conditions, sorted by CustomerID with PageSize
        /// 15000. Unlike the location overload, no active filter is added.
        /// </summary>
        public static List<CustomerLocationQueryDTO> GetCustomerLocationModeList(this IBaseInfoService prox,List<ConditionItem> items)
        {
            var parames = ComplexSearchParameters("CustomerID", items);
            return BaseInfoServiceProxy.GetInstance().GetCustomerLocationsByPage(parames);
        }

        /// <summary>
        /// Package conversions whose PackID or PackGID is in packIDs; null or empty input returns
        /// an empty list.
        /// </summary>
        public static List<PackageConvertQueryDTO> GetPackageConvertQueryDTOList(this IBaseInfoService prox, IEnumerable<string> packIDs)
        {
            // Count() walks the sequence for this check, and the service reads the same sequence
            // again later through the condition value.
            if (packIDs == null || packIDs.Count() == 0)
            {
                return new List<PackageConvertQueryDTO>();
            }
            var parames = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 9999
                }
            };
            // Both conditions share OrGroup "A" and hold the caller's enumerable itself, so each
            // key may match either column.
            parames.QueryModel.Items.Add(new ConditionItem { Field = "PackID", OrGroup = "A", Method = QueryMethod.In, Value = packIDs });
            parames.QueryModel.Items.Add(new ConditionItem { Field = "PackGID", OrGroup = "A", Method = QueryMethod.In, Value = packIDs });
            return prox.GetQueryPackageConvertModeList(ref parames);
        }
    }
}
