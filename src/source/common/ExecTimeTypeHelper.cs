/*
 * Pairs a display label with an execution-time value, for lists where the user picks an item.
 * Equality and hash code both depend only on the value, and the label is ignored, so two helpers
 * with different labels but the same value count as equal.
 */
using System;

namespace pellenix.centro.core.client.source.common
{
    public class ExecTimeTypeHelper
    {
        /// <param name="label"></param>
        /// <param name="timeType"></param>
        public ExecTimeTypeHelper(string label, pellenix.publisher.system.ActionBase.ExecutionTime timeType)
        {
            m_label = label;
            m_execTimeTypeCode = timeType;
        }

        public string Label
        {
            get { return m_label; }
            set { m_label = value; }
        }

        public pellenix.publisher.system.ActionBase.ExecutionTime ExecTimeTypeCode
        {
            get { return m_execTimeTypeCode; }
            set { m_execTimeTypeCode = value; }
        }

        public override bool Equals(object obj)
        {
            //Check for null and compare run-time types.
            if (obj == null)
                return false;

            // Same instance is a quick success before the type check.
            if (System.Object.ReferenceEquals(obj, this))
                return true;

            ExecTimeTypeHelper other = obj as ExecTimeTypeHelper;
            if (other == null)
                return false;

            // Labels are deliberately not compared. Matching values alone make two helpers equal,
            // which is consistent with GetHashCode.
            return (this.m_execTimeTypeCode == other.m_execTimeTypeCode);
        }

        #region Private members
        private pellenix.publisher.system.ActionBase.ExecutionTime m_execTimeTypeCode;
        private string m_label;
        #endregion


        public override int GetHashCode()
        {
            return m_execTimeTypeCode.GetHashCode();
        }
    }
}
