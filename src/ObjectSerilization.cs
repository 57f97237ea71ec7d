/*
 * Wraps a status flag and message, optionally with data, a reference number or paging values, into
 * anonymous objects whose property names set the serialized response shape. Also converts Unix
 * millisecond strings to UTC times and joins place names.
 */
using System;

namespace Utilties.Genral
{
    public static class ObjectSerilization
    {
        public static object GetSerilizedWithoutObject(string Message,bool StatusValue)
        {
            return new
            {
                responseCode = StatusValue,
                responseMsg = Message
            };
        }
        public static object GetSerilizedTripPostObject(string Message, bool StatusValue, long refId)
        {
            return new
            {
                responseCode = StatusValue,
                responseMsg = Message,
                refNo=refId
            };
        }
        public static object GetSerilizedObject(string Message, bool StatusValue,object obj)
        {
            return new
            {
                responseCode = StatusValue,
                responseMsg = Message,
                responseData = obj

            };
        }
        /// <summary>
        /// A call with three arguments binds to the three-parameter overload, so the paging fields
        /// appear only when a paging argument is passed.
        /// </summary>
        public static object GetSerilizedObject(string Message, bool StatusValue, object obj,int pageSize=10,int pageNo=1, int TotalPages = 0)
        {
            return new
            {
                responseCode = StatusValue,
                responseMsg = Message,
                responseData = obj,
                pageSize=pageSize,
                pageNo=pageNo,
                totalPages=TotalPages

            };
        }
        /// <summary>
        /// The string must hold whole milliseconds since the Unix epoch; for example, "1000" is one
        /// second past it in UTC. Non-numeric text throws FormatException.
        /// </summary>
        public static DateTime TimeSpanToDateTime(string date) {
            return DateTimeOffset.FromUnixTimeMilliseconds(Int64.Parse(date)).UtcDateTime;
        }
        /// <summary>
        /// Joins the three parts with " , ", so ("A","B","C") gives "A , B , C".
        /// </summary>
        public static string GetVistString(string vist,string city,string country)
        {
            return vist +" , "+ city+" , "+ country;
        }
    }
}
