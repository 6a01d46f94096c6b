/*
 * Formats a DateTime as year-month-day text with a zero-padded month and day, ignoring the time
 * part.
 */
using System;

namespace SharedLibrary.Helpers
{
    public class DateConvertHelper
    {
        public static string DateConvert(DateTime date)
        {
            string value = "";
            string month = "";
            string day = "";
            if(date.Month.ToString().Length == 1)
            {
                month = "0" + date.Month.ToString();
            }
            else
            {
                month = date.Month.ToString();
            }
            if (date.Day.ToString().Length == 1)
            {
                day = "0" + date.Day.ToString();
            }
            else
            {
                day = date.Day.ToString();
            }
            // Month 3 becomes "03" and day 12 stays "12". The year is not padded, so a year below
            // 1000 gives fewer than four digits.
            value = date.Year.ToString() + "-" +month+ "-" +day;

            return value;
        }


    }
}
