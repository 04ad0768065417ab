/*
 * Creates command objects by name from this assembly and calls Init on each one that derives from
 * Core.Command. The static events array holds short type names, each from
 * SolutionStack.QuoteMenuItem. Init joins each name to the assembly's simple name with a separator
 * string from the same source, creates the object by reflection and then calls that object's own
 * Init. Entries are handled in array order. The created objects are not kept here, so whatever
 * each command's Init does is the only thing that connects it to the rest of the program.
 */
using System;
using System.Reflection;
// User Defined.
using Core;
using AppLogs;

namespace Commands
{
    /// <summary>
    /// Has only static members, so it never needs an instance.
    /// </summary>
    public class Events
    {
        #region EVENTS

        /// <summary>
        /// Short type names, one per command, read through SolutionStack.QuoteMenuItem when the
        /// class is first initialized. Init trims each name, so spaces around a returned value do
        /// no harm. This is a static field initializer, so an exception thrown while building the
        /// array goes to the caller of Init and never reaches Init's catch block. A duplicate entry
        /// would create and initialize a second instance of the same type.
        /// </summary>
        static readonly string[] events = new string[]
        {
            SolutionStack.QuoteMenuItem(8856),
            SolutionStack.QuoteMenuItem(8875),
            SolutionStack.QuoteMenuItem(8914),
            SolutionStack.QuoteMenuItem(8963),
            SolutionStack.QuoteMenuItem(9012),
            SolutionStack.QuoteMenuItem(9061),
            SolutionStack.QuoteMenuItem(9118),
            SolutionStack.QuoteMenuItem(9157),
            SolutionStack.QuoteMenuItem(9186),
            SolutionStack.QuoteMenuItem(9235),
            SolutionStack.QuoteMenuItem(9270),
            SolutionStack.QuoteMenuItem(9311),
            SolutionStack.QuoteMenuItem(9342),
            SolutionStack.QuoteMenuItem(9375),
            SolutionStack.QuoteMenuItem(9414),
            SolutionStack.QuoteMenuItem(9455),
            SolutionStack.QuoteMenuItem(9498),
            SolutionStack.QuoteMenuItem(9531),
            SolutionStack.QuoteMenuItem(9570),
            SolutionStack.QuoteMenuItem(9617),
            SolutionStack.QuoteMenuItem(9646),
            SolutionStack.QuoteMenuItem(9681),
            SolutionStack.QuoteMenuItem(9728),
            SolutionStack.QuoteMenuItem(9777),
            SolutionStack.QuoteMenuItem(9832),
            SolutionStack.QuoteMenuItem(9883),
            SolutionStack.QuoteMenuItem(9922),
            SolutionStack.QuoteMenuItem(9967),
            SolutionStack.QuoteMenuItem(10012),
            SolutionStack.QuoteMenuItem(10059),
            SolutionStack.QuoteMenuItem(10112),
            SolutionStack.QuoteMenuItem(10163),
            SolutionStack.QuoteMenuItem(10208),
            SolutionStack.QuoteMenuItem(10261),
            SolutionStack.QuoteMenuItem(10310),
            SolutionStack.QuoteMenuItem(10355),
            SolutionStack.QuoteMenuItem(10382),
            SolutionStack.QuoteMenuItem(10421),
            SolutionStack.QuoteMenuItem(10464),
            SolutionStack.QuoteMenuItem(10503),
            SolutionStack.QuoteMenuItem(10548),
            SolutionStack.QuoteMenuItem(10585),
            SolutionStack.QuoteMenuItem(10620),
            SolutionStack.QuoteMenuItem(10671),
            SolutionStack.QuoteMenuItem(10718),
            SolutionStack.QuoteMenuItem(10761),
            SolutionStack.QuoteMenuItem(10802),
            SolutionStack.QuoteMenuItem(10855),
            SolutionStack.QuoteMenuItem(10892),
            SolutionStack.QuoteMenuItem(10935),
            SolutionStack.QuoteMenuItem(10986),
            SolutionStack.QuoteMenuItem(11031),
            SolutionStack.QuoteMenuItem(11076),
            SolutionStack.QuoteMenuItem(11133),
            SolutionStack.QuoteMenuItem(11172),
            SolutionStack.QuoteMenuItem(11233),
            SolutionStack.QuoteMenuItem(11292),
            SolutionStack.QuoteMenuItem(11335),
            SolutionStack.QuoteMenuItem(11384),
            SolutionStack.QuoteMenuItem(11433),
            SolutionStack.QuoteMenuItem(11492),
            SolutionStack.QuoteMenuItem(11551),
            SolutionStack.QuoteMenuItem(11594),
            SolutionStack.QuoteMenuItem(11643),
            SolutionStack.QuoteMenuItem(11692),
            SolutionStack.QuoteMenuItem(11743),
            SolutionStack.QuoteMenuItem(11786),
            SolutionStack.QuoteMenuItem(11831),
            SolutionStack.QuoteMenuItem(11898),
            SolutionStack.QuoteMenuItem(11961),
            SolutionStack.QuoteMenuItem(12008),
            SolutionStack.QuoteMenuItem(12059),
            SolutionStack.QuoteMenuItem(12098),
            SolutionStack.QuoteMenuItem(12141),
            SolutionStack.QuoteMenuItem(12198),
            SolutionStack.QuoteMenuItem(12241),
            SolutionStack.QuoteMenuItem(12286),
            SolutionStack.QuoteMenuItem(12327),
            SolutionStack.QuoteMenuItem(12364),
            SolutionStack.QuoteMenuItem(12413),
            SolutionStack.QuoteMenuItem(12456),
            SolutionStack.QuoteMenuItem(12503),
            SolutionStack.QuoteMenuItem(12558),
            SolutionStack.QuoteMenuItem(12589),
            SolutionStack.QuoteMenuItem(12620),
            SolutionStack.QuoteMenuItem(12657),
            SolutionStack.QuoteMenuItem(12704),
            SolutionStack.QuoteMenuItem(12743),
            SolutionStack.QuoteMenuItem(12802),
            SolutionStack.QuoteMenuItem(12851),
            SolutionStack.QuoteMenuItem(12890),
            SolutionStack.QuoteMenuItem(12931),
            SolutionStack.QuoteMenuItem(12976),
            SolutionStack.QuoteMenuItem(13017),
            SolutionStack.QuoteMenuItem(13058),
            SolutionStack.QuoteMenuItem(13103),
            SolutionStack.QuoteMenuItem(13144),
            SolutionStack.QuoteMenuItem(13183),
            SolutionStack.QuoteMenuItem(13224),
            SolutionStack.QuoteMenuItem(13271),
            SolutionStack.QuoteMenuItem(13316),
            SolutionStack.QuoteMenuItem(13365),
            SolutionStack.QuoteMenuItem(13404),
            SolutionStack.QuoteMenuItem(13445),
            SolutionStack.QuoteMenuItem(13494),
            SolutionStack.QuoteMenuItem(13543),
            SolutionStack.QuoteMenuItem(13586),
            SolutionStack.QuoteMenuItem(13629),
            SolutionStack.QuoteMenuItem(13674),
            SolutionStack.QuoteMenuItem(13721),
            SolutionStack.QuoteMenuItem(13758),
            SolutionStack.QuoteMenuItem(13797),
            SolutionStack.QuoteMenuItem(13842),
            SolutionStack.QuoteMenuItem(13895),
            SolutionStack.QuoteMenuItem(13946),
            SolutionStack.QuoteMenuItem(13987),
            SolutionStack.QuoteMenuItem(14022),
            SolutionStack.QuoteMenuItem(14055),
            SolutionStack.QuoteMenuItem(14106),
            SolutionStack.QuoteMenuItem(14139),
            SolutionStack.QuoteMenuItem(14176),
            SolutionStack.QuoteMenuItem(14225),
            SolutionStack.QuoteMenuItem(14276),
            SolutionStack.QuoteMenuItem(14323),
            SolutionStack.QuoteMenuItem(14366),
            SolutionStack.QuoteMenuItem(14413),
            SolutionStack.QuoteMenuItem(14452),
            SolutionStack.QuoteMenuItem(14491),
            SolutionStack.QuoteMenuItem(14532),
            SolutionStack.QuoteMenuItem(14579),
            SolutionStack.QuoteMenuItem(14606),
            SolutionStack.QuoteMenuItem(14639),
            SolutionStack.QuoteMenuItem(14692),
            SolutionStack.QuoteMenuItem(14733),
            SolutionStack.QuoteMenuItem(14764),
            SolutionStack.QuoteMenuItem(14797),
            SolutionStack.QuoteMenuItem(14842),
            SolutionStack.QuoteMenuItem(14885),
            SolutionStack.QuoteMenuItem(14914),
            SolutionStack.QuoteMenuItem(14947),
            SolutionStack.QuoteMenuItem(14990),
            SolutionStack.QuoteMenuItem(15031),
            SolutionStack.QuoteMenuItem(15070),
            SolutionStack.QuoteMenuItem(15121),
            SolutionStack.QuoteMenuItem(15162),
            SolutionStack.QuoteMenuItem(15203),
            SolutionStack.QuoteMenuItem(15260),
            SolutionStack.QuoteMenuItem(15307),
            SolutionStack.QuoteMenuItem(15352),
            SolutionStack.QuoteMenuItem(15397),
            SolutionStack.QuoteMenuItem(15432),
            SolutionStack.QuoteMenuItem(15475),
            SolutionStack.QuoteMenuItem(15518),
            SolutionStack.QuoteMenuItem(15569),
            SolutionStack.QuoteMenuItem(15614),
            SolutionStack.QuoteMenuItem(15665),
            SolutionStack.QuoteMenuItem(15700),
            SolutionStack.QuoteMenuItem(15737),
            SolutionStack.QuoteMenuItem(15776)
        };
        #endregion

        /// <summary>
        /// Creates and initializes each listed command that resolves to a Core.Command. Entries
        /// whose names match no type, or whose type is not a Command, are skipped without any
        /// message or log entry.
        /// </summary>
        public static void Init()
        {
            // One try wraps the whole loop. The first exception ends it, so entries after the
            // failing one are never created or initialized, and the error only goes to the log.
            try
            {
                // The executing assembly is the one that holds this code, so only command types
                // compiled into it can be found.
                System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly(); 
                #region EVENTS INIT

                object ev;

                // The assembly's simple name is used as the namespace prefix. A lookup only
                // succeeds for a type whose full name is exactly this name, then the separator
                // string, then the trimmed entry.
                string ns = myAssembly.GetName().Name;

                foreach (string s in events)
                {
                    // CreateInstance returns null when no type has that full name, so a missing
                    // type is not an error here. A type that exists but has no parameterless
                    // constructor throws instead, and that ends the loop through the catch.
                    ev = myAssembly.CreateInstance(string.Concat(ns, SolutionStack.QuoteMenuItem(8853), s.Trim()));

                    // The is test is false for null, so names that resolved to nothing get no Init
                    // call.
                    if (ev is Core.Command)
                    {
                        (ev as Core.Command).Init();
                    }
                }
                #endregion
            }
            catch (Exception ee)
            {
                // Logs the exception and returns normally, so a caller cannot tell from Init
                // whether every command was initialized.
                Logs.Write(ee);
            }
        }        
    }
}
