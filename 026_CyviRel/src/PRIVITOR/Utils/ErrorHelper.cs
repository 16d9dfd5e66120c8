using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace PRIVITOR.Utils
{
    /// <summary>
    /// Reads the vault's errors: their messages carry the error's HRESULT, 0x8004 and the vault's error code, in
    /// parentheses after the text.
    /// </summary>
    public static class ErrorHelper
    {
        private static readonly Regex hresult = new Regex(@"\(0x8004([0-9A-Fa-f]{4})\)");

        /// <summary>The vault's error code in the message, or 0 where it has none.</summary>
        public static uint ExtractMFilesErrorCode(this string message)
        {
            var match = message == null ? Match.Empty : hresult.Match(message);
            return match.Success ? uint.Parse(match.Groups[1].Value, NumberStyles.HexNumber) : 0u;
        }

        /// <summary>The message's first line, without the error code.</summary>
        public static string GetShortMessage(string message)
        {
            string line = (message ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefaultLine();
            return hresult.Replace(line, "").Trim();
        }

        public static string GetShortMessage(Exception exception) => GetShortMessage(exception.Message);

        private static string FirstOrDefaultLine(this string[] lines) => lines.Length > 0 ? lines[0] : "";
    }
}
