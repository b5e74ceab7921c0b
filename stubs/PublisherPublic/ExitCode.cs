// Replacement of the maker's PublisherPublic library: PubCore's exit code, one bit for each error or warning.
using System;
using System.Collections.Generic;
using System.Linq;

namespace pellenix.publisher.system.exitCodeCollection
{
    /// <summary>
    /// Warnings take the low four bits and errors the high four, so that the code fits a process exit status.
    /// </summary>
    [Flags]
    public enum ErrorsAndWarnings
    {
        None = 0,
        WarningActionNotRun = 0x1,
        Unspecified = 0x10,
        ErrorParameters = 0x20,
        ErrorDestination = 0x40
    }

    public class ExitCode
    {
        private const int WarningMask = 0x0F;

        private static readonly Dictionary<ErrorsAndWarnings, string> Descriptions = new Dictionary<ErrorsAndWarnings, string>
        {
            { ErrorsAndWarnings.WarningActionNotRun, "An action was not run" },
            { ErrorsAndWarnings.Unspecified, "Unspecified error" },
            { ErrorsAndWarnings.ErrorParameters, "Wrong or incomplete publishing parameters" },
            { ErrorsAndWarnings.ErrorDestination, "The destination could not be written" }
        };

        private int m_code;
        private bool m_set;

        public void SetCode(ErrorsAndWarnings code)
        {
            m_code = (int)code;
            m_set = true;
        }

        public int ToInt32()
        {
            return m_code;
        }

        /// <summary>
        /// True when a code was set and every bit of it is known.
        /// </summary>
        public bool IsValid
        {
            get { return m_set && Bits(~0).Aggregate(0, (all, b) => all | (int)b) == m_code; }
        }

        public bool Success()
        {
            return m_set && m_code == 0;
        }

        public bool SuccessWithWarnings()
        {
            return m_set && m_code != 0 && (m_code & ~WarningMask) == 0;
        }

        public bool Failed()
        {
            return (m_code & ~WarningMask) != 0;
        }

        /// <summary>
        /// Descriptions of the error bits, one a line.
        /// </summary>
        public string ErrorDescription()
        {
            return string.Join(Environment.NewLine, Bits(~WarningMask).Select(b => Descriptions[b]));
        }

        /// <summary>
        /// The first error bit with its description; false when there is none.
        /// </summary>
        public bool GetErrorWithDescription(ref KeyValuePair<ErrorsAndWarnings, string> error)
        {
            foreach (var b in Bits(~WarningMask))
            {
                error = new KeyValuePair<ErrorsAndWarnings, string>(b, Descriptions[b]);
                return true;
            }
            return false;
        }

        public bool GetWarningsWithDescriptions(out Dictionary<ErrorsAndWarnings, string> warnings)
        {
            warnings = Bits(WarningMask).ToDictionary(b => b, b => Descriptions[b]);
            return warnings.Count > 0;
        }

        internal static string Describe(ErrorsAndWarnings code)
        {
            string description;
            return Descriptions.TryGetValue(code, out description) ? description : code.ToString();
        }

        private IEnumerable<ErrorsAndWarnings> Bits(int mask)
        {
            return Descriptions.Keys.Where(b => (m_code & mask & (int)b) != 0);
        }
    }
}
