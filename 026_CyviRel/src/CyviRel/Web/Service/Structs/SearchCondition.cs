using System;
using System.Collections.Generic;
using System.Linq;

using MivaLia;

using CyviRelAPI;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// This class represents a search condition.
    /// </summary>
    public class SearchCondition
    {
        /// <summary>
        /// Condition type.
        /// </summary>
        public Int32 ConditionType { get; set; }

        /// <summary>
        /// Typed value.
        /// </summary>
        public TypedValue TypedValue { get; set; }

        /// <summary>
        /// Expression.
        /// </summary>
        public Expression Expression { get; set; }

        /// <summary>
        /// Data function read from the API expression: set only for typed-value, property-value and
        /// status-value expressions, otherwise left at 0.
        /// </summary>
        public Int32 GalreNixFunction;

        /// <summary>
        /// Status value type.
        /// </summary>
        public Int32 StatusValueType { get; set; }

        /// <summary>
        /// Value list ID.
        /// </summary>
        public Int32 ValuelistID { get; set; }

        /// <summary>
        /// Constructor 1.
        /// </summary>
        public SearchCondition()
        {
        }

        /// <summary>
        /// Constructor 2.
        /// </summary>
        /// <param name="searchCondition">Search condition.</param>
        public SearchCondition(CyviRelAPI.SearchCondition searchCondition)
        {
            // The typed value is always wrapped with no data function; the expression's own data
            // function is kept separately in GalreNixFunction.
            this.TypedValue = new TypedValue(searchCondition.TypedValue, CyviRelAPI.GalreNixFunction.GalreNixFunctionNoFunction);
            this.Expression = new Expression(searchCondition.Expression);
            this.ConditionType = (Int32)searchCondition.ConditionType;
            // Typed-value and property-value branches are separate ifs, yet an expression has only
            // one type, so at most one of them runs besides the status branch.
            if(searchCondition.Expression.Type == MFExpressionType.MFExpressionTypeTypedValue)
            {
                // ValuelistID is filled only for typed-value expressions and stays 0 for every
                // other expression type.
                this.ValuelistID = searchCondition.Expression.DataTypedValueValueList;
                this.GalreNixFunction = (Int32)searchCondition.Expression.DataTypedValueDataFunction;
            }
            if(searchCondition.Expression.Type == MFExpressionType.MFExpressionTypePropertyValue)
            {
                this.GalreNixFunction = (Int32)searchCondition.Expression.DataPropertyValueDataFunction;
            }
            else if(searchCondition.Expression.Type == MFExpressionType.MFExpressionTypeStatusValue)
            {
                // StatusValueType is set only for status-value expressions; other types leave it
                // at 0.
                this.StatusValueType = (Int32)searchCondition.Expression.DataStatusValueType;
                this.GalreNixFunction = (Int32)searchCondition.Expression.DataStatusValueDataFunction;
            }
        }

        /// <summary>
        /// Parses a collection provided by the API
        /// </summary>
        /// <param name="searchConditions">A collection of search conditions</param>
        /// <returns>An array of the collection in this DLL structure</returns>
        public static SearchCondition[] ParseCollection(CyviRelAPI.SearchConditions searchConditions)
        {
            var parsed = new List<SearchCondition>();

            // Every API condition maps to one entry in the same order; an empty collection gives
            // an empty array, not null.
            foreach(CyviRelAPI.SearchCondition condition in searchConditions)
                parsed.Add(new SearchCondition(condition));

            return parsed.ToArray();
        }


        /// <summary>
        /// Return search condition object.
        /// </summary>
        /// <returns>Search condition</returns>
        public CyviRelAPI.SearchCondition ToMFType()
        {
            // Only condition type, expression and typed value go back to the API; GalreNixFunction,
            // StatusValueType and ValuelistID are not written.
            CyviRelAPI.SearchCondition ts = new CyviRelAPI.SearchCondition();

            ts.ConditionType = (MFConditionType)this.ConditionType;
            ts.Expression = this.Expression.ToMFType();
            ts.TypedValue = this.TypedValue.ToMFType();

            return ts;
        }

        
    }

    
}
