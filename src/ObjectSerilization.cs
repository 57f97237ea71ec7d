using System;

namespace Utilties.Genral
{
    public static class ObjectSerilization
    {
        public static object GetSerilizedWithoutObject(string Message,bool StatusValue)
        {
            var data = new
            {
                responseCode = StatusValue,
                responseMsg = Message
            };
            return data;
        }
        public static object GetSerilizedTripPostObject(string Message, bool StatusValue, long refId)
        {
            var data = new
            {
                responseCode = StatusValue,
                responseMsg = Message,
                refNo=refId
            };
            return data;
        }
        public static object GetSerilizedObject(string Message, bool StatusValue,object obj)
        {
            var data = new
            {
                responseCode = StatusValue,
                responseMsg = Message,
                responseData = obj

            };
            return data;
        }
        public static object GetSerilizedObject(string Message, bool StatusValue, object obj,int pageSize=10,int pageNo=1, int TotalPages = 0)
        {
            var data = new
            {
                responseCode = StatusValue,
                responseMsg = Message,
                responseData = obj,
                pageSize=pageSize,
                pageNo=pageNo,
                totalPages=TotalPages

            };
            return data;
        }
        public static DateTime TimeSpanToDateTime(string date) {
            return DateTimeOffset.FromUnixTimeMilliseconds(Int64.Parse(date)).UtcDateTime;
        }
        public static string GetVistString(string vist,string city,string country)
        {
            return vist +" , "+ city+" , "+ country;
        }
    }
}
