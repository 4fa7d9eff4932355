// Stand-in for two outside HTTP/JSON services that Genel's fuel-price jobs call:
// - CollectApi's gas-price API: POST collectapi.ashx/gasPrice/turkeyDiesel?district=..&city=.., with
//   "Authorization: apikey <token>" and a JSON content type; answers {success, result:[{marka,
//   katkili, dizel}]} for that city and district.
// - Opet's fuel price archive: GET opet.ashx/api/fuelprices/prices/archive?DistrictCode=..&StartDate=..
//   &EndDate=..; answers [{day, prices:[{productCode, productName, productShortName, amount}]}] for
//   the days in that range.
// Both answer from App_Data/fuelprices.json.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;

namespace Stubs
{
    /// <summary>
    /// One handler serves both routes by matching the end of the request path, ignoring case, and
    /// answers anything else with a JSON 404. Every request rereads and parses the JSON file. The
    /// gas-price route compares the key with the CollectApi.Token app setting and lowercases city
    /// and district before the lookup. The archive route answers 400 when the district is unknown
    /// or a date is missing or unparseable.
    /// </summary>
    public class FuelPrices : IHttpHandler
    {
        public bool IsReusable { get { return true; } }

        private static Dictionary<string, object> Data(HttpContext context)
        {
            string json = File.ReadAllText(context.Server.MapPath("~/App_Data/fuelprices.json"));
            return new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(json);
        }

        private static void Answer(HttpContext context, int status, object body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.Write(new JavaScriptSerializer().Serialize(body));
        }

        public void ProcessRequest(HttpContext context)
        {
            string path = context.Request.FilePath + context.Request.PathInfo;
            if (path.EndsWith("/collectapi.ashx/gasPrice/turkeyDiesel", StringComparison.OrdinalIgnoreCase))
                GasPrice(context);
            else if (path.EndsWith("/opet.ashx/api/fuelprices/prices/archive", StringComparison.OrdinalIgnoreCase))
                Archive(context);
            else
                Answer(context, 404, new { success = false, message = "no such path" });
        }

        private static void GasPrice(HttpContext context)
        {
            if (context.Request.Headers["Authorization"] != "apikey " + ConfigurationManager.AppSettings["CollectApi.Token"]
                || !(context.Request.ContentType ?? "").StartsWith("application/json"))
            {
                Answer(context, 401, new { success = false, message = "apikey or content type missing" });
                return;
            }
            var cities = (Dictionary<string, object>)Data(context)["gasPrice"];
            string city = (context.Request.QueryString["city"] ?? "").ToLowerInvariant();
            string district = (context.Request.QueryString["district"] ?? "").ToLowerInvariant();
            object districts, prices;
            if (!cities.TryGetValue(city, out districts) || !((Dictionary<string, object>)districts).TryGetValue(district, out prices))
            {
                Answer(context, 200, new { success = false, message = "city or district not found" });
                return;
            }
            Answer(context, 200, new { success = true, result = prices });
        }

        private static void Archive(HttpContext context)
        {
            var districts = (Dictionary<string, object>)Data(context)["archive"];
            object days;
            DateTime start, end;
            if (!districts.TryGetValue(context.Request.QueryString["DistrictCode"] ?? "", out days)
                || !DateTime.TryParse(context.Request.QueryString["StartDate"], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out start)
                || !DateTime.TryParse(context.Request.QueryString["EndDate"], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out end))
            {
                Answer(context, 400, new { message = "DistrictCode, StartDate and EndDate are required" });
                return;
            }
            // A day's prices hold from its midnight in Turkey (21:00 UTC the day before).
            var result = ((Dictionary<string, object>)days)
                .Where(d => { DateTime day = DateTime.ParseExact(d.Key, "yyyy-MM-dd", CultureInfo.InvariantCulture).AddHours(-3); return day >= start && day <= end; })
                .OrderBy(d => d.Key)
                .Select(d => new { day = d.Key + "T00:00:00", prices = d.Value })
                .ToList();
            Answer(context, 200, result);
        }
    }
}
