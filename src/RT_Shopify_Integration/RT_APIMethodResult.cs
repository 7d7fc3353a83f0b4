/*
 * Generic result holder pairing a log text, a continue flag and a typed list.
 */
using System.Collections.Generic;


namespace  RT_Shopify_Integration
{
    public class APIMethodResult<T>
    {
        public string Log { get; set; } 
        public bool ContinueOn { get; set; } 
        /// <summary>
        /// Starts null rather than empty, so check before iterating.
        /// </summary>
        public List<T> ResultList { get; set; } = null; 
    }
}
