/*
 * Reads a province, city and county table from the "Config/ChinaCity" text asset with Json.NET and
 * serves it as name lists. Every public accessor first calls LoadConfig, so the first access does
 * the loading and later calls reuse the parsed data. Provinces keep their file order in
 * mProvinceList, and mProvinceDict maps each province to its CityItem list for the city and county
 * lookups.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
/// <summary>
/// FROM ChinaCity.json
/// </summary>
namespace JalsaTia.Scripts
{
    public class Address : SQSingleton<Address>
    {
        /// <summary>
        /// Raw JSON text, which also serves as the loaded flag: once set, LoadConfig returns at
        /// once; while the asset cannot be found it stays empty and every access retries the load.
        /// </summary>
        string cityJson;

        XDictionary<string, List<CityItem>> mProvinceDict;
        List<string> mProvinceList;
        public List<string> ProvinceList
        {
            get
            {
                LoadConfig();
                return mProvinceList;
            }
        }
        public List<string> GetCityList(string province)
        {
            LoadConfig();
            var cities = mProvinceDict[province];
            var cityNames = new List<string>();
            foreach (var item in cities)
            {
                cityNames.Add(item.name);
            }
            return cityNames;
        }
        public List<string> GetCountyList(string province, string city)
        {
            LoadConfig();
            var cities = mProvinceDict[province];
            // Returned when no city of this province has the exact requested name.
            var noCounties = new List<string>();
            foreach (var item in cities)
            {
                // Exact, case-sensitive match; the first city with that name wins and its own
                // county list is returned, not a copy.
                if (item.name.Equals(city))
                {
                    return item.county;
                }
            }
            return noCounties;
        }
        void LoadConfig()
        {
            if (!string.IsNullOrWhiteSpace(cityJson))
            {
                return;
            }
            // The collections are created only when null, so a retried load adds to any entries
            // already present.
            if (mProvinceDict == null)
            {
                mProvinceDict = new XDictionary<string, List<CityItem>>();
            }
            if (mProvinceList == null)
            {
                mProvinceList = new List<string>();
            }
            var textAsset = ResTool.LoadNoInstantiate<TextAsset>("Config/ChinaCity");
            if (textAsset != null)
            {
                cityJson = textAsset.text;
                var addressInfo = JsonConvert.DeserializeObject<AddressInfo>(cityJson);
                foreach (var item in addressInfo.CityAll)
                {
                    string province = item.province;
                    mProvinceList.Add(province);
                    List<CityItem> cities = item.city;
                    mProvinceDict.Add(province, cities);
                }
            }
        }
    }

    [System.Serializable]
    public class CityItem
    {
        public string name
        {
            get;
            set;
        }

        public string city_id
        {
            get;
            set;
        }

        public List<string> county
        {
            get;
            set;
        }
    }

    [System.Serializable]
    public class AsdasdItem
    {
        public string province
        {
            get;
            set;
        }
        public List<CityItem> city
        {
            get;
            set;
        }

        public string province_id
        {
            get;
            set;
        }

    }

    [System.Serializable]
    public class AddressInfo
    {
        public List<AsdasdItem> CityAll
        {
            get;
            set;
        }
    }


}
