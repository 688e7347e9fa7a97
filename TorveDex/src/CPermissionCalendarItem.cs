/*
 * Holds one weekly time window, a day plus from and to hour:minute, optionally tied to a per_ID,
 * and parses such windows from a flat export string. GenerateFromExportRecord splits the text into
 * objects, then the parsing constructor splits each object into fields; the other constructors
 * take typed values directly.
 */
using System;
using System.Collections.Generic;

namespace TorveDex
{
    public class CPermissionCalendarItem
    {
        /// <summary>
        /// Minimum field count for one exported object, in the order day, from hour, from minute,
        /// to hour, to minute; any extra fields are ignored.
        /// </summary>
        private const int EXPORT_ITEMNUM = 5;
        public int pec_ID { get; set; }
        public int? per_ID { get; set; }
        public DayOfWeek pec_DayOfWeek { get; set; }
        public byte pec_FromHour { get; set; }
        public byte pec_FromMinute { get; set; }
        public byte pec_ToHour { get; set; }
        public byte pec_ToMinute { get; set; }

        /// <summary>
        /// Empty pieces are skipped, so doubled or trailing object separators add nothing: with ";"
        /// and ",", "1,8,0,16,30;;2,9,0,17,0;" yields two items, each with per_ID set to piiPerID.
        /// A malformed piece throws from the constructor, so no partial list is returned.
        /// </summary>
        public static List<CPermissionCalendarItem> GenerateFromExportRecord(
            string pisExportValue, 
            string pisObjectSeparator, 
            string pisElementSeparator,
            int? piiPerID)
        {
            List<CPermissionCalendarItem> oPecList = new List<CPermissionCalendarItem>();

            string[] exportSplit = pisExportValue.Split(new string[] { pisObjectSeparator }, System.StringSplitOptions.None);
            foreach (string export in exportSplit)
            {
                if (!string.IsNullOrEmpty(export))
                {
                    oPecList.Add(new CPermissionCalendarItem(export, pisElementSeparator, piiPerID));
                }
            }

            return oPecList;
        }

        public CPermissionCalendarItem()
        { 
        }

        public CPermissionCalendarItem(
            string pisExportValue,
            string pisElementSeparator,
            int? piiPerID)
        { 
            // StringSplitOptions.None keeps empty fields, so an empty field still counts toward
            // EXPORT_ITEMNUM and then fails conversion instead of shifting later fields.
            string[] items = pisExportValue.Split(new string[]{pisElementSeparator}, System.StringSplitOptions.None);
            if (items.Length >= EXPORT_ITEMNUM)
            {
                try
                {
                    pec_ID = -1;
                    per_ID = piiPerID;
                    // Uses DayOfWeek numbering, where 0 is Sunday and 6 is Saturday.
                    pec_DayOfWeek = (DayOfWeek)Convert.ToInt32(items[0]);
                    pec_FromHour = Convert.ToByte(items[1]);
                    pec_FromMinute = Convert.ToByte(items[2]);
                    pec_ToHour = Convert.ToByte(items[3]);
                    pec_ToMinute = Convert.ToByte(items[4]);
                }
                catch (Exception ex)
                {
                    // Bad number formats and byte values outside 0–255 are both rethrown here as
                    // ApplicationException with the original message.
                    throw new ApplicationException(
                        string.Format("Unable to process export calendar data! {0}", ex.Message));
                }
            }
            else
            {
                throw new ApplicationException(
                    string.Format(
                    "Unable to process export calendar data: too few elements exists ({0} instead of {1}).", 
                    items.Length, 
                    EXPORT_ITEMNUM));
            }
        }

        /// <summary>
        /// Both typed constructors leave pec_ID at its default of 0.
        /// </summary>
        public CPermissionCalendarItem(DayOfWeek piePecDayOfWeek, byte piyPecFromHour, byte piyPecFromMinute, byte piyPecToHour, byte piyPecToMinute)
            : this(null, piePecDayOfWeek, piyPecFromHour, piyPecFromMinute, piyPecToHour, piyPecToMinute)
        { 
        }

        public CPermissionCalendarItem(int? piiPerID, DayOfWeek piePecDayOfWeek, byte piyPecFromHour, byte piyPecFromMinute, byte piyPecToHour, byte piyPecToMinute)
        {
            per_ID = piiPerID;
            pec_DayOfWeek = piePecDayOfWeek;
            pec_FromHour = piyPecFromHour;
            pec_FromMinute = piyPecFromMinute;
            pec_ToHour = piyPecToHour;
            pec_ToMinute = piyPecToMinute;
        }

        /// <summary>
        /// Formats as, for example, "Monday, 08:00 - 16:30 (per_ID: 12)", showing "unknown" when
        /// per_ID is null.
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                "{0}, {1:00}:{2:00} - {3:00}:{4:00} (per_ID: {5})",
                pec_DayOfWeek,
                pec_FromHour, pec_FromMinute,
                pec_ToHour, pec_ToMinute,
                per_ID != null ? per_ID.ToString() : "unknown");
        }
    }
}
