/*
 * Defines the selectable data kinds and output formats for the send wizard. Each is checked
 * against its own fixed text table, so only keys 0 to 3 for kinds and 0 to 1 for formats can be
 * constructed.
 */
using System;
using System.Collections.Generic;

namespace ProjectSally.ViewModel
{
    public class JOdanSendData
    {
        public int Type { get; private set; }
        public ProgramType ProgType { get; private set; }
        public string Text { get => TextMap[Type]; }

        public JOdanSendData(int type)
        {
            // A key absent from TextMap throws ArgumentOutOfRangeException, with the key passed as
            // the parameter name.
            if (!TextMap.ContainsKey(type))
            {
                throw new ArgumentOutOfRangeException(type.ToString());
            }

            Type = type;
            // Kinds 0 and 1 map to OdanSurvey and kinds 2 and 3 to JudanSurvey; this program type
            // decides which parts the wizard offers.
            switch (type)
            {
                case 0:
                case 1:
                    ProgType = ProgramType.OdanSurvey;
                    break;
                case 2:
                case 3:
                    ProgType = ProgramType.JudanSurvey;
                    break;
                default:
                    break;
            }
        }

        private static readonly Dictionary<int, string> TextMap = new Dictionary<int, string>
        {
            { 0, "横断観測データ"},
            { 1, "横断結線データ"},
            { 2, "縦断観測データ"},
            { 3, "縦断結線データ"},
        };
    }

    public class JOdanSendDataFormat
    {
        public int Format { get; private set; }
        public string Text { get => TextMap[Format]; }

        public JOdanSendDataFormat(int format)
        {
            if (!TextMap.ContainsKey(format))
            {
                throw new ArgumentOutOfRangeException(format.ToString());
            }
            Format = format;
        }

        /// <summary>
        /// Format 0 shows a localized resource text and format 1 the fixed text SIMA.
        /// </summary>
        private static readonly Dictionary<int, string> TextMap = new Dictionary<int, string>
        {
            { 0,Properties.Resources.Standard},
            { 1, "SIMA"}
        };
    }
}
