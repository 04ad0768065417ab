/*
 * Holds one price, volume or percent-change alert for a symbol token and decides whether it fires
 * against live quote fields. The full constructor sets an expiry from the chosen AlertExpiry.
 * CheckOccurance reads the quote field that matches the alert type through Symbol.Value, parses it
 * with Globals.Str2Dbl, and then either compares it itself or passes it to ChkCriteria. On a hit,
 * both paths record the triggering value and time only while HasDisplayedToday is false. Once that
 * flag is set, later hits still return true but leave the recorded value and time as they were.
 */
using System;
using Core;
using Data;

namespace Prog.Alertmanager
{
    [Serializable]
    public class Alert 
    {
        private AlertCriteria criteria;
        private DateTime expiry;
        public double fiftyTwoHigh;
        public double fiftyTwoLow;
        private  bool hasDisplayed;
        /// <summary>
        /// Excluded from serialization, so after a formatter round trip this reads false and the
        /// alert counts as not yet shown today.
        /// </summary>
        [NonSerialized]
        private bool hasDisplayedToday;
        private DateTime lastTriggeredDate;
        public double lastTriggeredValue;
        private int marketID;
        private DateTime setDate;
        /// <summary>
        /// Also excluded, so a deserialized alert has Status false until something sets it. The
        /// full constructor, by contrast, sets it to true.
        /// </summary>
        [NonSerialized]
        private bool status;
        private int symbolID;
        private int token;
        private AlertType type;
        private double value;
        private string msgcontent;
        private AlertExpiry alertexpiry;

        /// <summary>
        /// Sets only the creation time, so expiry stays DateTime.MinValue and status stays false
        /// until properties are assigned.
        /// </summary>
        public Alert()
        {
            this.setDate = DateTime.Now;
        }
        
        public Alert(int tok, AlertType aType, AlertCriteria aCriteria, double val, AlertExpiry exp, string msg)
        {
            this.token = tok;
            this.type = aType;
            this.criteria = aCriteria;
            this.value = val;
            this.alertexpiry = exp;
            this.setDate = DateTime.Now;
            this.status = true;
            this.msgcontent = msg;

            // Each expiry is built from today's date, so it falls at midnight starting the day
            // after the chosen period; Never is the exception and keeps the time of day.
            switch (exp)
            {
                case AlertExpiry.EndOfDay:
                    this.expiry = DateTime.Today.AddDays(1.0);
                    break;

                case AlertExpiry.EndOfWeek:
                    // This is the difference from Friday in DayOfWeek numbers, where Sunday is 0.
                    // Monday gives 1-5 = -4, so the else branch adds 4+1 = 5 days and lands on
                    // Saturday; Friday gives 0 and adds 2 days.
                    DayOfWeek daysToWeekEnd = (DayOfWeek)(DateTime.Today.DayOfWeek - DayOfWeek.Friday);
                    if ((int)daysToWeekEnd >= 0)
                    {
                        this.expiry = DateTime.Today.AddDays((double)((int)daysToWeekEnd + 2));
                    }
                    else
                    {
                        this.expiry = DateTime.Today.AddDays((double)(-(int)daysToWeekEnd + 1));
                    }
                    break;

                case AlertExpiry.EndOfMonth:
                    // First day of next month. In November, (11+1)%12 is 0, which maps to 12,
                    // giving 1 December of the same year. In December the month wraps to 13%12 = 1
                    // and the year advances by one.
                    this.expiry = new DateTime(DateTime.Now.Month == 12 ? DateTime.Now.Year + 1 : DateTime.Now.Year, (DateTime.Now.Month + 1) % 12==0 ? 12: (DateTime.Now.Month + 1) % 12, 1);
                    break;

                case AlertExpiry.Never:
                    // Keeps the current time of day, but the Expiry getter returns only the date
                    // part.
                    this.expiry = DateTime.Now.AddYears(99);
                    break;
            }
        }

        public int SymbolID
        {
            get { return this.symbolID; }
            set { this.symbolID = value; }
        }

        public int MarketID
        {
            get { return this.marketID; }
            set { this.marketID = value; }
        }

        public int Token
        {
            get { return token; }
            set { token = value; }
        }
        public AlertType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        public AlertCriteria Criteria
        {
            get { return this.criteria; }
            set { this.criteria = value; }
        }

        public double Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        public DateTime Expiry
        {
            // Drops the time component stored in the field, so callers always see midnight.
            get { return this.expiry.Date; }
            set { this.expiry = value; }
        }

        public DateTime SetDate
        {
            get { return this.setDate; }
            set { this.setDate = value; }
        }

        public DateTime LastTriggeredDate
        {
            get { return this.lastTriggeredDate; }
            set { this.lastTriggeredDate = value; }
        }

        public double LastTriggeredValue
        {
            get { return this.lastTriggeredValue; }
            set { this.lastTriggeredValue = value; }
        }

        public bool Status
        {
            get { return this.status; }
            set { this.status = value; }
        }

        public bool HasDisplayed
        {
            get { return this.hasDisplayed; }
            set { this.hasDisplayed = value; }
        }

        public bool HasDisplayedToday
        {
            get { return this.hasDisplayedToday; }
            set { this.hasDisplayedToday = value; }
        }
        public String PersonalizeMsg
        {
            get { return this.msgcontent; }
            set { this.msgcontent = value; }
        }
        public AlertExpiry Alertexpiry
        {
            get { return this.alertexpiry; }
            set { this.alertexpiry = value; }
        }
        /// <summary>
        /// Bid, ask and last price go through ChkCriteria and honour Criteria. Volume and percent
        /// change always use a strict greater-than against Value, whatever Criteria holds. Unknown
        /// types give false, and so does any exception, after it is logged.
        /// </summary>
        public bool CheckOccurance()
        {
            try
            {   
                double _fr, value;
                switch ((AlertType)(this.type))
                {
                    case AlertType.BidPrice:
                        _fr = Globals.Str2Dbl(Symbol.Value(this.Token, "BP"));
                        return this.ChkCriteria(_fr);
                    case AlertType.AskPrice:
                       _fr = Globals.Str2Dbl(Symbol.Value(this.Token, "AP"));
                       return this.ChkCriteria(_fr);
                    case AlertType.TargetPrice:
                        _fr = Globals.Str2Dbl(Symbol.Value(this.Token, "PRICE"));
                        return this.ChkCriteria(_fr);
                    case AlertType.TargetVolumn:
                        _fr = Globals.Str2Dbl(Symbol.Value(this.Token, "VOL"));
                        value = _fr;
                        if (value > this.value)
                        {
                            // The snapshot is refreshed only while the alert has not been shown
                            // today. After HasDisplayedToday is set, later hits return true but
                            // keep the earlier value and time.
                            if (!this.HasDisplayedToday)
                            {
                                this.lastTriggeredValue = value;
                                this.lastTriggeredDate = DateTime.Now;
                            }
                            return true;
                        }
                        return false;
                    case AlertType.PriceGainPc:
                        // Percent gain reads the same "PC" field and fires only above Value, e.g.
                        // 2.5 against 2 fires but 2 against 2 does not.
                        value = Globals.Str2Dbl(Symbol.Value(this.Token, "PC"));

                        if (value > this.value)
                        {
                            if (!this.HasDisplayedToday)
                            {
                                this.lastTriggeredValue = value;
                                this.lastTriggeredDate = DateTime.Now;
                            }
                            return true;
                        }
                        return false;
                    case AlertType.PriceLossPc:
                        value = Globals.Str2Dbl(Symbol.Value(this.Token, "PC"));

                        // The loss is compared as a magnitude, so -3.5 with Value 3 triggers. A
                        // positive or zero change never triggers.
                        if (value >= 0) return false;
                        value = -value;

                        if (value > this.value)
                        {
                            if (!this.HasDisplayedToday)
                            {
                                this.lastTriggeredValue = value;
                                this.lastTriggeredDate = DateTime.Now;
                            }
                            return true;
                        }
                        return false;
                    default:
                        return false;
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
                return false;
            }
        }

        /// <summary>
        /// Applies Criteria to a bid, ask or last-price reading. Equal uses exact double
        /// comparison, so 100.0 matches a Value of 100 but 100.0000001 does not.
        /// </summary>
        private bool ChkCriteria(double newdValue)
        {
            try
            {
                // A zero reading is rejected before any criterion, so a LessThan 100 alert does
                // not fire on 0.
                if (newdValue == 0)
                {
                    return false;
                }
                switch ((AlertCriteria)(this.Criteria))
                {
                    case AlertCriteria.LessThan:
                        if (newdValue < this.Value)
                        {
                            if (!this.HasDisplayedToday)
                            {
                                this.lastTriggeredValue = newdValue;
                                this.lastTriggeredDate = DateTime.Now;
                            }
                            return true;
                        }
                        return false;
                    case AlertCriteria.LessThanOrEqual:
                        if (newdValue <= this.Value)
                        {
                            if (!this.HasDisplayedToday)
                            {
                                this.lastTriggeredValue = newdValue;
                                this.lastTriggeredDate = DateTime.Now;
                            }
                            return true;
                        }
                        return false;
                    case AlertCriteria.Equal:
                        if (newdValue == this.Value)
                        {
                            if (!this.HasDisplayedToday)
                            {
                                this.lastTriggeredValue = newdValue;
                                this.lastTriggeredDate = DateTime.Now;
                            }
                            return true;
                        }
                        return false;
                    case AlertCriteria.GreaterThanOrEqual:
                        if (newdValue >= this.Value)
                        {
                            if (!this.HasDisplayedToday)
                            {
                                this.lastTriggeredValue = newdValue;
                                this.lastTriggeredDate = DateTime.Now;
                            }
                            return true;
                        }
                        return false;
                    case AlertCriteria.GreaterThan:
                        if (newdValue > this.Value)
                        {
                            if (!this.HasDisplayedToday)
                            {
                                this.lastTriggeredValue = newdValue;
                                this.lastTriggeredDate = DateTime.Now;
                            }
                            return true;
                        }
                        return false;
                    default:
                        return false;
                }
            }
            catch (Exception ec)
            {
                AppLogs.Logs.Write(ec);
                return false;
            }
           
        }
    }

}
