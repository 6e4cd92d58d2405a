/*
 * Process-wide static values for the working year, its date range, the company, the machine, and
 * the logged-in and higher-level users, shared by every part of the program that reads them.
 */
using System;
using System.Windows.Forms;

namespace BasicTools.BOL
{
    public class BOGlobal
    {
        public static int YearNumber { get; set; }

        public static String CompanyName { get; set; }
        public static int CompanyNumber { get; set; }

        public static String YearDetails { get; set; }
        public static DateTime YearStartDate { get; set; }
        public static DateTime YearStopDate { get; set; }
        /// <summary>
        /// This is assigned by callers and not read from the clock, so it stays default(DateTime)
        /// until set.
        /// </summary>
        public static DateTime DateToday { get; set; }       
      
        public static String MachineName { get; set; }
        public static int UserNumberLogin { get; set; }
        public static int UserNumberHigher { get; set; }
        public static String UserNameLogin { get; set; }
        public static String UserNameHigher { get; set; }

    }
}
