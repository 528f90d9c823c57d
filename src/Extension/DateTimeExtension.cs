/*
 * Extension methods that return a DateTime with one component replaced, and that convert a
 * TimeSpan to fractional months or years. Each setter formats the value with the invariant pattern
 * MM/dd/yyyy HH:mm:ss through GetTokens, overwrites one token, and rebuilds the value through
 * JoinTokens, which parses the joined string with the same pattern. The month and year conversions
 * divide total days by fixed averages.
 */
namespace LorlaNor.Data.Extension;

public static class DateTimeExtension
    {
        public static DateTime Second( this DateTime dateTime, int second)
        {
            (List<string> DateTokens, List<string> TimeTokens) = GetTokens(dateTime);
            // Single digits are padded because the two-digit fields need them, so 7 becomes "07";
            // a value outside 0 to 59, negatives included, yields text the pattern rejects, and
            // ParseExact throws FormatException.
            TimeTokens[2]= second.ToString().Length==1? "0"+second.ToString(): second.ToString();
            return JoinTokens((DateTokens, TimeTokens));
        }        
        public static DateTime Minute( this DateTime dateTime, int minute)
        {
            (List<string> DateTokens, List<string> TimeTokens) = GetTokens(dateTime);
            TimeTokens[1]= minute.ToString().Length==1? "0"+minute.ToString(): minute.ToString();
            return JoinTokens((DateTokens, TimeTokens));
        }       
        public static DateTime Hour( this DateTime dateTime, int hour)
        {
            (List<string> DateTokens, List<string> TimeTokens) = GetTokens(dateTime);
            TimeTokens[0]= hour.ToString().Length==1? "0"+hour.ToString(): hour.ToString();
            return JoinTokens((DateTokens, TimeTokens));
        }
        public static DateTime Day( this DateTime dateTime, int day)
        {
            (List<string> DateTokens, List<string> TimeTokens) = GetTokens(dateTime);
            // Only the day token changes, so the day must exist in the current month and year:
            // setting 31 on an April date makes parsing throw.
            DateTokens[1]= day.ToString().Length==1? "0"+day.ToString(): day.ToString();
            return JoinTokens((DateTokens, TimeTokens));
        }
        public static DateTime Month( this DateTime dateTime, int month)
        {
            (List<string> DateTokens, List<string> TimeTokens) = GetTokens(dateTime);
            DateTokens[0]= month.ToString().Length==1? "0"+month.ToString(): month.ToString();
            return JoinTokens((DateTokens, TimeTokens));
        }
        public static DateTime Year( this DateTime dateTime, int year)
        {
            (List<string> DateTokens, List<string> TimeTokens) = GetTokens(dateTime);
            // Padded to four digits for yyyy, so 42 becomes "0042"; a year above 9999 gives five
            // digits and fails parsing.
            DateTokens[2]=year.ToString().PadLeft(4,'0');
            return JoinTokens((DateTokens, TimeTokens));
        }
        
        /// <summary>
        /// Invariant formatting keeps '/' and ':' as separators whatever the current culture,
        /// giving tokens month, day, year and hour, minute, second.
        /// </summary>
        private static (List<string> DateTokens,List<string> TimeTokens) GetTokens(this DateTime dateTime)
        {
            string sDateTime= dateTime.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            List<string> DateTokens=sDateTime.Split(' ').First().Split('/').ToList();
            List<string> TimeTokens=sDateTime.Split(' ').Last().Split(':').ToList();
            return new (DateTokens, TimeTokens); 
        }
        private static DateTime JoinTokens(this (List<string> DateTokens,List<string> TimeTokens) DateTimeTokens)
        {
            string sDateTime= string.Join("/",DateTimeTokens.DateTokens)+" "+string.Join(":",DateTimeTokens.TimeTokens);
            // The pattern has no fraction or offset, so sub-second precision is lost and the
            // result's Kind is Unspecified.
            var result= DateTime.ParseExact(sDateTime, "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None);
            return result; 
        }
        public static double Months(this TimeSpan difference)
        {
            double totalDays=difference.TotalDays;
            // 30.4375 is 365.25 / 12; 60 days gives about 1.97 months.
            double daysPerMonthAvg=30.4375;

            double months=totalDays/daysPerMonthAvg;
            return months;
        }
        public static double Years(this TimeSpan difference)
        {
            double totalDays=difference.TotalDays;
            // Averages one leap day per four years: 730.5 days gives exactly 2.0.
            double daysPerYearAvg=365.25;
            
            double years=totalDays/daysPerYearAvg;
            return years;
        }
    }
