/*
 * Maps the exact identification text a fog generator reports (model, region and firmware number)
 * to display strings for each of its output settings and for its fluid. FindSmokeData first gives
 * the instance field SmokeData two fresh ten-slot arrays. One switch on the whole input string
 * then picks a table and writes slots 0 to 7 plus Fluid_Type, and stacked case labels let two
 * version texts share one table. Text with no matching label, null included, reaches the default
 * branch, which fills question marks and makes the method return false. Callers read SmokeData
 * after the call, and each call replaces whatever the previous one left there.
 */
using System;

namespace MimeNex
{
    /// <summary>
    /// Holds the result of the most recent lookup in the public SmokeData field and keeps no other
    /// state. In a new instance the arrays and Fluid_Type inside SmokeData are null until
    /// FindSmokeData has run once, so code that reads SmokeData before the first call gets nulls
    /// rather than placeholders.
    /// </summary>
    public class Class_SmokeSettings
    {
        /// <summary>
        /// Groups one lookup result. Volume and TimeSetting are parallel arrays in which the same
        /// index describes one output setting, and Fluid_Type is a single text for the whole unit.
        /// Because this is a struct, copying SmokeData copies the three references and not the
        /// array contents.
        /// </summary>
        public struct SmokeData_Tructure
        {
            /// <summary>
            /// Volume text for each setting, with the unit written into the string (m2 or m3 in the
            /// tables below) instead of being stored apart. Nothing in this array is numeric, so
            /// consumers can display it but can only compare it as text. In every named table,
            /// index 0 pairs " - " with the time text Demo.
            /// </summary>
            public string[] Volume;
            /// <summary>
            /// Run-time text for each setting, indexed in step with Volume. Entries that mix
            /// seconds and minutes are free text that this method never parses, so their wording
            /// can change without affecting any logic here. Changing the index of one entry without
            /// its Volume partner breaks the pairing.
            /// </summary>
            public string[] TimeSetting;
            /// <summary>
            /// Fluid text for the matched unit. Unlike the arrays it is not reset before the
            /// switch, but every branch, the default included, assigns it, so after any call it
            /// belongs to that call and never to an earlier one.
            /// </summary>
            public string Fluid_Type;
        }

        /// <summary>
        /// The only output of the lookup apart from the bool. FindSmokeData writes into this field
        /// instead of returning the data, so callers must call first and read afterwards. A struct
        /// copy taken before a later call keeps the older arrays, because the method assigns new
        /// array objects rather than clearing the old ones.
        /// </summary>
        public SmokeData_Tructure SmokeData;

        /// <summary>
        /// Returns true when VersionStreng exactly equals one of the case labels and false
        /// otherwise, and in both cases leaves display strings in SmokeData. Matching uses C#'s
        /// ordinal, case-sensitive string equality with no trimming, so every space counts: labels
        /// differ in whether the number after the colon has one or two spaces before it and whether
        /// a space follows it. A null argument matches no label and reaches default without
        /// throwing.
        /// </summary>
        public bool FindSmokeData(string VersionStreng)
        {
            // Starts false so that only a named case can turn the result true. The default branch
            // also sets it false explicitly, so the result never depends on this starting value.
            bool _DataFound = false;          

            // Fresh arrays of length 10 are made on every call, before the switch, so no slot from
            // an earlier lookup survives into this one. Every branch writes indices 0 to 7 only,
            // which leaves indices 8 and 9 null after every call; code that walks the full Length
            // must expect those two nulls.
            SmokeData.TimeSetting = new string[10];
            // Allocated with the same length as TimeSetting, which keeps the two arrays
            // index-aligned. The order of these two allocations has no effect, because neither
            // array is read before the switch assigns into it.
            SmokeData.Volume = new string[10];

            // Model text, region text and firmware number together form one key, so supporting a
            // new firmware of a model that is already listed needs a new label or a label stacked
            // onto an existing body. Nothing falls back to the nearest version. C# rejects
            // duplicate case constants, so each label text can appear only once in this switch.
            switch (VersionStreng)
            {
                #region all the cases

                // First table with volumes in m2. Slots 1 to 5 are filled and slots 6 and 7 hold
                // the text "0" in both arrays instead of a value with a unit. Worked lookup: a
                // caller showing setting 3 for this text gets volume "25m2" and time "22s";
                // setting 1 gives "8m2" for "8s".
                case "Protect Focus EU Software Version:  162 ":
                    // Slot 0 is the pair that every named case writes as " - " and "Demo", so
                    // display code can treat index 0 the same way for all known units.
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "8m2"; SmokeData.TimeSetting[1] = "8s";
                    SmokeData.Volume[2] = "16m2"; SmokeData.TimeSetting[2] = "15s";
                    SmokeData.Volume[3] = "25m2"; SmokeData.TimeSetting[3] = "22s";
                    // The time text uses a comma as its decimal separator. The string is only
                    // stored, never parsed by this method, so the separator cannot fail any
                    // conversion here.
                    SmokeData.Volume[4] = "10m2+"; SmokeData.TimeSetting[4] = "10s + 1,25 min.";
                    SmokeData.Volume[5] = "10m2++"; SmokeData.TimeSetting[5] = "10s + 2,8 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    // The fluid text is assigned inside each case body instead of once after the
                    // switch, which is why every table repeats it and why a change must be made in
                    // every body that should get it.
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    // Marks the lookup as successful. Each named body sets this itself, so a new
                    // body that forgets this line would still fill the table but return false.
                    _DataFound = true;
                    // C# does not allow control to fall out of a non-empty case body into the next
                    // one, so each body must end with break; leaving it out is a compile error
                    // rather than a silent fall-through.
                    break;

                // Version 180 of this model gets exactly the table of version 162: the same eight
                // slot pairs and the same fluid text. The two are separate case bodies, so a
                // correction to one table must be copied by hand to the other to keep both
                // versions showing the same values.
                case "Protect Focus EU Software Version:  180 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "8m2"; SmokeData.TimeSetting[1] = "8s";
                    SmokeData.Volume[2] = "16m2"; SmokeData.TimeSetting[2] = "15s";
                    SmokeData.Volume[3] = "25m2"; SmokeData.TimeSetting[3] = "22s";
                    SmokeData.Volume[4] = "10m2+"; SmokeData.TimeSetting[4] = "10s + 1,25 min.";
                    SmokeData.Volume[5] = "10m2++"; SmokeData.TimeSetting[5] = "10s + 2,8 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;


                // The F after 180 sits inside the compared text, so this is a different key from
                // plain 180. Unlike the 162 and 180 tables, it fills slots 6 and 7 with values:
                // setting 6 shows "6m2++" for "6s + 5 min." and setting 7 shows "6m2+++" for "6s +
                // 5 min-LF".
                case "Protect Focus EU Software Version:  180F ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "8m2"; SmokeData.TimeSetting[1] = "8s";
                    SmokeData.Volume[2] = "16m2"; SmokeData.TimeSetting[2] = "15s";
                    SmokeData.Volume[3] = "25m2"; SmokeData.TimeSetting[3] = "22s";
                    SmokeData.Volume[4] = "10m2+"; SmokeData.TimeSetting[4] = "10s + 1,25 min.";
                    SmokeData.Volume[5] = "10m2++"; SmokeData.TimeSetting[5] = "10s + 2,8 min.";
                    SmokeData.Volume[6] = "6m2++"; SmokeData.TimeSetting[6] = "6s + 5 min.";
                    SmokeData.Volume[7] = "6m2+++"; SmokeData.TimeSetting[7] = "6s + 5 min-LF";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // From version 230 on, this model's tables hold the same pairs as the 180F table
                // except slot 7's time text, which is written here as "6s + 5 min.-LF". Because
                // callers receive the strings unchanged, that character-level difference is what
                // the display shows.
                case "Protect Focus EU Software Version:  230 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "8m2"; SmokeData.TimeSetting[1] = "8s";
                    SmokeData.Volume[2] = "16m2"; SmokeData.TimeSetting[2] = "15s";
                    SmokeData.Volume[3] = "25m2"; SmokeData.TimeSetting[3] = "22s";
                    SmokeData.Volume[4] = "10m2+"; SmokeData.TimeSetting[4] = "10s + 1,25 min.";
                    SmokeData.Volume[5] = "10m2++"; SmokeData.TimeSetting[5] = "10s + 2,8 min.";
                    SmokeData.Volume[6] = "6m2++"; SmokeData.TimeSetting[6] = "6s + 5 min.";
                    SmokeData.Volume[7] = "6m2+++"; SmokeData.TimeSetting[7] = "6s + 5 min.-LF";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 260 repeats the 230 table slot for slot, including slots 6 and 7 and the
                // fluid text. From SmokeData alone a caller cannot tell which of the two versions
                // matched; only the input text it passed differs.
                case "Protect Focus EU Software Version:  260 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "8m2"; SmokeData.TimeSetting[1] = "8s";
                    SmokeData.Volume[2] = "16m2"; SmokeData.TimeSetting[2] = "15s";
                    SmokeData.Volume[3] = "25m2"; SmokeData.TimeSetting[3] = "22s";
                    SmokeData.Volume[4] = "10m2+"; SmokeData.TimeSetting[4] = "10s + 1,25 min.";
                    SmokeData.Volume[5] = "10m2++"; SmokeData.TimeSetting[5] = "10s + 2,8 min.";
                    SmokeData.Volume[6] = "6m2++"; SmokeData.TimeSetting[6] = "6s + 5 min.";
                    SmokeData.Volume[7] = "6m2+++"; SmokeData.TimeSetting[7] = "6s + 5 min.-LF";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 270 holds the same strings as 260. The key needs two spaces after the
                // colon and a space after 270: the same text with one space before the number or
                // without the trailing space reaches default and returns false.
                case "Protect Focus EU Software Version:  270 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "8m2"; SmokeData.TimeSetting[1] = "8s";
                    SmokeData.Volume[2] = "16m2"; SmokeData.TimeSetting[2] = "15s";
                    SmokeData.Volume[3] = "25m2"; SmokeData.TimeSetting[3] = "22s";
                    SmokeData.Volume[4] = "10m2+"; SmokeData.TimeSetting[4] = "10s + 1,25 min.";
                    SmokeData.Volume[5] = "10m2++"; SmokeData.TimeSetting[5] = "10s + 2,8 min.";
                    SmokeData.Volume[6] = "6m2++"; SmokeData.TimeSetting[6] = "6s + 5 min.";
                    SmokeData.Volume[7] = "6m2+++"; SmokeData.TimeSetting[7] = "6s + 5 min.-LF";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 280, filled the same way as 270. Worked lookup: reading setting 5 gives
                // volume "10m2++" with time "10s + 2,8 min.", and setting 6 gives "6m2++" with "6s
                // + 5 min.".
                case "Protect Focus EU Software Version:  280 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "8m2"; SmokeData.TimeSetting[1] = "8s";
                    SmokeData.Volume[2] = "16m2"; SmokeData.TimeSetting[2] = "15s";
                    SmokeData.Volume[3] = "25m2"; SmokeData.TimeSetting[3] = "22s";
                    SmokeData.Volume[4] = "10m2+"; SmokeData.TimeSetting[4] = "10s + 1,25 min.";
                    SmokeData.Volume[5] = "10m2++"; SmokeData.TimeSetting[5] = "10s + 2,8 min.";
                    SmokeData.Volume[6] = "6m2++"; SmokeData.TimeSetting[6] = "6s + 5 min.";
                    SmokeData.Volume[7] = "6m2+++"; SmokeData.TimeSetting[7] = "6s + 5 min.-LF";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 290 still uses the eight-pair table that starts at 230. Because each
                // version has its own body, editing this one changes what 290 returns and leaves
                // 280 and 300 as they are.
                case "Protect Focus EU Software Version:  290 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "8m2"; SmokeData.TimeSetting[1] = "8s";
                    SmokeData.Volume[2] = "16m2"; SmokeData.TimeSetting[2] = "15s";
                    SmokeData.Volume[3] = "25m2"; SmokeData.TimeSetting[3] = "22s";
                    SmokeData.Volume[4] = "10m2+"; SmokeData.TimeSetting[4] = "10s + 1,25 min.";
                    SmokeData.Volume[5] = "10m2++"; SmokeData.TimeSetting[5] = "10s + 2,8 min.";
                    SmokeData.Volume[6] = "6m2++"; SmokeData.TimeSetting[6] = "6s + 5 min.";
                    SmokeData.Volume[7] = "6m2+++"; SmokeData.TimeSetting[7] = "6s + 5 min.-LF";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 300 is the last EU label for this model text. Any later firmware number
                // for it reaches default and shows question marks until a label is added here or
                // stacked above this body.
                case "Protect Focus EU Software Version:  300 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "8m2"; SmokeData.TimeSetting[1] = "8s";
                    SmokeData.Volume[2] = "16m2"; SmokeData.TimeSetting[2] = "15s";
                    SmokeData.Volume[3] = "25m2"; SmokeData.TimeSetting[3] = "22s";
                    SmokeData.Volume[4] = "10m2+"; SmokeData.TimeSetting[4] = "10s + 1,25 min.";
                    SmokeData.Volume[5] = "10m2++"; SmokeData.TimeSetting[5] = "10s + 2,8 min.";
                    SmokeData.Volume[6] = "6m2++"; SmokeData.TimeSetting[6] = "6s + 5 min.";
                    SmokeData.Volume[7] = "6m2+++"; SmokeData.TimeSetting[7] = "6s + 5 min.-LF";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;


                // The US region text makes a key separate from the EU one, even when the numbers
                // agree. This table matches EU version 180: slots 1 to 5 filled, and slots 6 and 7
                // set to the text "0" in both arrays.
                case "Protect Focus US Software Version:  180 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "8m2"; SmokeData.TimeSetting[1] = "8s";
                    SmokeData.Volume[2] = "16m2"; SmokeData.TimeSetting[2] = "15s";
                    SmokeData.Volume[3] = "25m2"; SmokeData.TimeSetting[3] = "22s";
                    SmokeData.Volume[4] = "10m2+"; SmokeData.TimeSetting[4] = "10s + 1,25 min.";
                    SmokeData.Volume[5] = "10m2++"; SmokeData.TimeSetting[5] = "10s + 2,8 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // The US 180F table fills slots 6 and 7 like EU 180F, but slot 6's volume here
                // reads "6m2+++", the same string as slot 7. Both settings therefore show one
                // volume, and only their time texts, "6s + 5 min." and "6s + 5 min.-LF", tell them
                // apart.
                case "Protect Focus US Software Version:  180F ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "8m2"; SmokeData.TimeSetting[1] = "8s";
                    SmokeData.Volume[2] = "16m2"; SmokeData.TimeSetting[2] = "15s";
                    SmokeData.Volume[3] = "25m2"; SmokeData.TimeSetting[3] = "22s";
                    SmokeData.Volume[4] = "10m2+"; SmokeData.TimeSetting[4] = "10s + 1,25 min.";
                    SmokeData.Volume[5] = "10m2++"; SmokeData.TimeSetting[5] = "10s + 2,8 min.";
                    SmokeData.Volume[6] = "6m2+++"; SmokeData.TimeSetting[6] = "6s + 5 min.";
                    SmokeData.Volume[7] = "6m2+++"; SmokeData.TimeSetting[7] = "6s + 5 min.-LF";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // US version 230 copies the US 180F table exactly: slot 6 is "6m2+++" with "6s + 5
                // min." and slot 7 is "6m2+++" with "6s + 5 min.-LF", with the 1100 ml fluid text.
                case "Protect Focus US Software Version:  230 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "8m2"; SmokeData.TimeSetting[1] = "8s";
                    SmokeData.Volume[2] = "16m2"; SmokeData.TimeSetting[2] = "15s";
                    SmokeData.Volume[3] = "25m2"; SmokeData.TimeSetting[3] = "22s";
                    SmokeData.Volume[4] = "10m2+"; SmokeData.TimeSetting[4] = "10s + 1,25 min.";
                    SmokeData.Volume[5] = "10m2++"; SmokeData.TimeSetting[5] = "10s + 2,8 min.";
                    SmokeData.Volume[6] = "6m2+++"; SmokeData.TimeSetting[6] = "6s + 5 min.";
                    SmokeData.Volume[7] = "6m2+++"; SmokeData.TimeSetting[7] = "6s + 5 min.-LF";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // US version 260 has the same eight pairs and fluid text as US 230, written out
                // again in full, since switch cases share statements only when their labels are
                // stacked over one body.
                case "Protect Focus US Software Version:  260 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "8m2"; SmokeData.TimeSetting[1] = "8s";
                    SmokeData.Volume[2] = "16m2"; SmokeData.TimeSetting[2] = "15s";
                    SmokeData.Volume[3] = "25m2"; SmokeData.TimeSetting[3] = "22s";
                    SmokeData.Volume[4] = "10m2+"; SmokeData.TimeSetting[4] = "10s + 1,25 min.";
                    SmokeData.Volume[5] = "10m2++"; SmokeData.TimeSetting[5] = "10s + 2,8 min.";
                    SmokeData.Volume[6] = "6m2+++"; SmokeData.TimeSetting[6] = "6s + 5 min.";
                    SmokeData.Volume[7] = "6m2+++"; SmokeData.TimeSetting[7] = "6s + 5 min.-LF";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // US version 300 ends this model's tables. There are no US labels for 270, 280 or
                // 290 of this model text, so those inputs reach default even though the EU side
                // lists them.
                case "Protect Focus US Software Version:  300 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "8m2"; SmokeData.TimeSetting[1] = "8s";
                    SmokeData.Volume[2] = "16m2"; SmokeData.TimeSetting[2] = "15s";
                    SmokeData.Volume[3] = "25m2"; SmokeData.TimeSetting[3] = "22s";
                    SmokeData.Volume[4] = "10m2+"; SmokeData.TimeSetting[4] = "10s + 1,25 min.";
                    SmokeData.Volume[5] = "10m2++"; SmokeData.TimeSetting[5] = "10s + 2,8 min.";
                    SmokeData.Volume[6] = "6m2+++"; SmokeData.TimeSetting[6] = "6s + 5 min.";
                    SmokeData.Volume[7] = "6m2+++"; SmokeData.TimeSetting[7] = "6s + 5 min.-LF";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // First of the m3 tables with the 400 ml fluid text. Settings 1 to 3 give 140, 230
                // and 400 m3 at 20, 40 and 60 s, and settings 4 and 5 add minutes after the 60 s:
                // setting 5 shows "900m3" for "60s + 4 min.". Slots 6 and 7 hold "0".
                case "Protect Culu EU Software Version:  180 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // Version 181 of this model holds the same strings as 180, including the "0"
                // entries in slots 6 and 7, so after either lookup SmokeData has identical content
                // and the return value is true in both cases.
                case "Protect Culu EU Software Version:  181 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // Version 182 repeats the 140m3 table. Versions 180 to 183 each have their own
                // label, so a text for version 184 matches none of them and falls to default.
                case "Protect Culu EU Software Version:  182 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // Version 183, same table. Worked lookup: setting 2 reads "230m3" with "40s", and
                // setting 4 reads "600m3" with "60s + 2 min.".
                case "Protect Culu EU Software Version:  183 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // Version 230 keeps the same eight pairs. No label exists between 183 and 230 for
                // this model text, so inputs with firmware numbers in that gap return false.
                case "Protect Culu EU Software Version:  230 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // Version 240 keeps the 140m3 table and the 400 ml fluid text. As in every body
                // here, the assignments run in slot order, but since nothing reads the arrays
                // until the method returns, that order carries no meaning.
                case "Protect Culu EU Software Version:  240 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // Version 250, same strings. Like every label of this model text it has two spaces
                // after the colon and a trailing space after the number, and the input must
                // reproduce both exactly.
                case "Protect Culu EU Software Version:  250 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // Version 260 keeps the same table. Slot 0 again holds the " - " volume and "Demo"
                // time, which the default branch replaces with question marks when nothing
                // matches.
                case "Protect Culu EU Software Version:  260 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // Version 270 shares the table once more. This model text has no 280 label in the
                // EU region, so a 280 input for it falls to default, even though other model texts
                // list 280.
                case "Protect Culu EU Software Version:  270 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // Version 290 holds the same values as 270. Worked lookup: setting 1 gives "140m3"
                // for "20s", the smallest filled setting of this table.
                case "Protect Culu EU Software Version:  290 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // Version 300 is the last EU label of this model text; 311 appears only under
                // other model texts, so a 311 input for this one returns false.
                case "Protect Culu EU Software Version:  300 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // A different model text, with a 2 directly after the name, maps to the same 140m3
                // table and 400 ml fluid text. Two model texts can therefore share values while
                // each still needs its own labels.
                case "Protect Culu2 EU Software Version:  250 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // Version 260 of this second model text matches version 250 slot for slot,
                // including "0" in slots 6 and 7.
                case "Protect Culu2 EU Software Version:  260 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // Version 270 uses the same table. Worked lookup: setting 3 reads "400m3" with
                // "60s", and setting 5 reads "900m3" with "60s + 4 min.".
                case "Protect Culu2 EU Software Version:  270 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // Version 280 is listed here but not for the first model text that uses this
                // table, so identical tables still need labels per model text before a lookup can
                // succeed.
                case "Protect Culu2 EU Software Version:  280 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // Version 290 of this model text holds the same eight pairs as its other EU
                // versions, with the 400 ml fluid text.
                case "Protect Culu2 EU Software Version:  290 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // Version 311 is listed with no 300 label for this EU model text, so a 300 input
                // of it reaches default while 311 succeeds.
                case "Protect Culu2 EU Software Version:  311 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // An extra word between the region and the version text makes this a separate key.
                // This table puts the text "70" in slot 6's volume with time "10S", where the
                // other tables of this model hold "0"; everything else matches them.
                case "Protect Culu2 EU PU Software Version:  301 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "70"; SmokeData.TimeSetting[6] = "10S";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // Version 302, without the extra word, carries the same slot 6 pair "70" and "10S"
                // as the 301 table. It therefore differs from version 311 of this model text only
                // in slot 6.
                case "Protect Culu2 EU Software Version:  302 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "70"; SmokeData.TimeSetting[6] = "10S";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // Two stacked labels share one body: input ending in version 300 or in 311 runs
                // the assignments below. The body is the 140m3 table with slots 6 and 7 set to "0"
                // and the 400 ml fluid text.
                case "Protect Focus FLE EU Software Version:  300 ":
                // An empty case label falls through to the next body that has statements, so
                // adding a third version to this pair needs only one more label line like this
                // one.
                case "Protect Focus FLE EU Software Version:  311 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;


                // US region text for the first model of the 140m3 table. Its values equal the EU
                // ones, including the 400 ml fluid text, so here the region changes the key but
                // not the result.
                case "Protect Culu US Software Version:  182 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // US version 183 returns the same table as US 182. Worked lookup: setting 4 gives
                // "600m3" for "60s + 2 min.".
                case "Protect Culu US Software Version:  183 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // US versions 300 and 311 share one body through stacked labels. This model text
                // has no US labels between 183 and 300, so those inputs return false.
                case "Protect Culu US Software Version:  300 ":
                // The 311 label falls through to the body below it, so removing the 300 label
                // above would not change what a 311 input returns.
                case "Protect Culu US Software Version:  311 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // The model text with a 2 after the name has this single US label. Its table
                // equals that text's EU tables except slot 6, which holds "0" here instead of the
                // "70" of EU 301 and 302.
                case "Protect Culu2 US Software Version:  300 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = "0";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;

                // US versions 300 and 311 of this model text share the body below. Slot 6 holds "
                // 0 " with spaces around it in both arrays, a different string from the plain "0"
                // in slot 7, so an exact comparison with "0" matches slot 7 but not slot 6.
                case "Protect Focus FLE US Software Version:  300 ":
                // An empty label that falls through to the shared body, the same way as the EU
                // pair of this model text.
                case "Protect Focus FLE US Software Version:  311 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "140m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "230m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "600m3"; SmokeData.TimeSetting[4] = "60s + 2 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = " 0 "; SmokeData.TimeSetting[6] = " 0 ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = "0";
                    SmokeData.Fluid_Type = "EXTRA+ 400ml";
                    _DataFound = true;
                    break;


                // Labels of this model use one space after the colon and no trailing space, unlike
                // most labels above, so callers must pass that exact spacing. Volumes grow with
                // the setting: 139, 278 and 375 m3 at 20, 40 and 60 s (278 = 2 × 139), then longer
                // runs up to "822m3" for "60s + 7 min.". The fluid text is a standard 1100 ml one.
                case "Protect 375-XP EU Software Version: 120":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "139m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "278m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "375m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "439m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "567m3"; SmokeData.TimeSetting[5] = "60s + 3 min.";
                    SmokeData.Volume[6] = "694m3"; SmokeData.TimeSetting[6] = "60s + 5 min.";
                    SmokeData.Volume[7] = "822m3"; SmokeData.TimeSetting[7] = "60s + 7 min.";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 130 repeats the version 120 table. All seven settings after the Demo
                // slot are filled; none of them holds "0".
                case "Protect 375-XP EU Software Version: 130":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "139m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "278m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "375m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "439m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "567m3"; SmokeData.TimeSetting[5] = "60s + 3 min.";
                    SmokeData.Volume[6] = "694m3"; SmokeData.TimeSetting[6] = "60s + 5 min.";
                    SmokeData.Volume[7] = "822m3"; SmokeData.TimeSetting[7] = "60s + 7 min.";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 140, same table. Worked lookup: setting 5 reads "567m3" with "60s + 3
                // min.", and setting 6 reads "694m3" with "60s + 5 min.".
                case "Protect 375-XP EU Software Version: 140":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "139m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "278m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "375m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "439m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "567m3"; SmokeData.TimeSetting[5] = "60s + 3 min.";
                    SmokeData.Volume[6] = "694m3"; SmokeData.TimeSetting[6] = "60s + 5 min.";
                    SmokeData.Volume[7] = "822m3"; SmokeData.TimeSetting[7] = "60s + 7 min.";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // US version 120 of this model uses the same single-space form and the same values
                // as the EU tables. It is the only US label of this model text, so any other US
                // firmware number for it returns false.
                case "Protect 375-XP US Software Version: 120":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "139m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "278m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "375m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "439m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "567m3"; SmokeData.TimeSetting[5] = "60s + 3 min.";
                    SmokeData.Volume[6] = "694m3"; SmokeData.TimeSetting[6] = "60s + 5 min.";
                    SmokeData.Volume[7] = "822m3"; SmokeData.TimeSetting[7] = "60s + 7 min.";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Here the region text follows the model number with no space between them, and
                // the version has two spaces before it and one after. Volumes are 148, 296 and 400
                // m3 at 20, 40 and 60 s (296 = 2 × 148), rising to "920m3" for "60s + 7 min.".
                case "Protect 400EU Software Version:  140 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "148m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "296m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "466m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "600m3"; SmokeData.TimeSetting[5] = "60s + 3 min.";
                    SmokeData.Volume[6] = "739m3"; SmokeData.TimeSetting[6] = "60s + 5 min.";
                    SmokeData.Volume[7] = "920m3"; SmokeData.TimeSetting[7] = "60s + 7 min.";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 143 keeps the version 140 table unchanged. Worked lookup: setting 4
                // gives "466m3" for "60s + 1 min.".
                case "Protect 400EU Software Version:  143 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "148m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "296m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "466m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "600m3"; SmokeData.TimeSetting[5] = "60s + 3 min.";
                    SmokeData.Volume[6] = "739m3"; SmokeData.TimeSetting[6] = "60s + 5 min.";
                    SmokeData.Volume[7] = "920m3"; SmokeData.TimeSetting[7] = "60s + 7 min.";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 150 has the same eight pairs and the standard 1100 ml fluid text. No
                // higher version of this unspaced model text is listed.
                case "Protect 400EU Software Version:  150 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "148m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "296m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "466m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "600m3"; SmokeData.TimeSetting[5] = "60s + 3 min.";
                    SmokeData.Volume[6] = "739m3"; SmokeData.TimeSetting[6] = "60s + 5 min.";
                    SmokeData.Volume[7] = "920m3"; SmokeData.TimeSetting[7] = "60s + 7 min.";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // This label writes the region without a space after the model number, while the
                // later labels of the same number put a space there, and both forms are separate
                // keys. Values: 200, 400 and 600 m3 at 20, 40 and 60 s, then 700, 900, 1100 and
                // 1300 m3 for 1, 3, 5 and 7 extra minutes.
                case "Protect 600EU Software Version:  153 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "200m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "400m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "600m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "700m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 3 min.";
                    SmokeData.Volume[6] = "1100m3"; SmokeData.TimeSetting[6] = "60s + 5 min.";
                    SmokeData.Volume[7] = "1300m3"; SmokeData.TimeSetting[7] = "60s + 7 min.";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Spaced form of the model text, version 160, with the same table as the unspaced
                // 153 label. An input with the unspaced form and 160 finds no label and returns
                // false.
                case "Protect 600 EU Software Version:  160 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "200m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "400m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "600m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "700m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 3 min.";
                    SmokeData.Volume[6] = "1100m3"; SmokeData.TimeSetting[6] = "60s + 5 min.";
                    SmokeData.Volume[7] = "1300m3"; SmokeData.TimeSetting[7] = "60s + 7 min.";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 180 holds identical strings. Worked lookup: setting 7 reads "1300m3"
                // with "60s + 7 min.", and setting 4 reads "700m3" with "60s + 1 min.".
                case "Protect 600 EU Software Version:  180 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "200m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "400m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "600m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "700m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 3 min.";
                    SmokeData.Volume[6] = "1100m3"; SmokeData.TimeSetting[6] = "60s + 5 min.";
                    SmokeData.Volume[7] = "1300m3"; SmokeData.TimeSetting[7] = "60s + 7 min.";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // A different model text maps to this same 200 m3 step table and fluid text. Its
                // place between the 180 and 230 labels of the other model has no effect, because
                // labels are unique constants and the order of cases does not change which one
                // matches.
                case "Protect Focus2 EU Software Version:  180 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "200m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "400m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "600m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "700m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 3 min.";
                    SmokeData.Volume[6] = "1100m3"; SmokeData.TimeSetting[6] = "60s + 5 min.";
                    SmokeData.Volume[7] = "1300m3"; SmokeData.TimeSetting[7] = "60s + 7 min.";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 230 of the spaced model text uses the same table, with slots 6 and 7
                // filled, unlike the tables where those slots hold "0".
                case "Protect 600 EU Software Version:  230 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "200m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "400m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "600m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "700m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 3 min.";
                    SmokeData.Volume[6] = "1100m3"; SmokeData.TimeSetting[6] = "60s + 5 min.";
                    SmokeData.Volume[7] = "1300m3"; SmokeData.TimeSetting[7] = "60s + 7 min.";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 260 keeps the values unchanged. Worked lookup: setting 5 gives "900m3"
                // for "60s + 3 min.".
                case "Protect 600 EU Software Version:  260 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "200m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "400m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "600m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "700m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 3 min.";
                    SmokeData.Volume[6] = "1100m3"; SmokeData.TimeSetting[6] = "60s + 5 min.";
                    SmokeData.Volume[7] = "1300m3"; SmokeData.TimeSetting[7] = "60s + 7 min.";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 270 holds the same strings. The fluid text is not kept per model; the
                // standard 1100 ml text is repeated in each body.
                case "Protect 600 EU Software Version:  270 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "200m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "400m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "600m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "700m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 3 min.";
                    SmokeData.Volume[6] = "1100m3"; SmokeData.TimeSetting[6] = "60s + 5 min.";
                    SmokeData.Volume[7] = "1300m3"; SmokeData.TimeSetting[7] = "60s + 7 min.";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 280 uses the same table. As with its neighbours, the key has two spaces
                // before the number and one after.
                case "Protect 600 EU Software Version:  280 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "200m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "400m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "600m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "700m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 3 min.";
                    SmokeData.Volume[6] = "1100m3"; SmokeData.TimeSetting[6] = "60s + 5 min.";
                    SmokeData.Volume[7] = "1300m3"; SmokeData.TimeSetting[7] = "60s + 7 min.";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 290 uses the same table, the same slot order and the same fluid text as
                // 280.
                case "Protect 600 EU Software Version:  290 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "200m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "400m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "600m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "700m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 3 min.";
                    SmokeData.Volume[6] = "1100m3"; SmokeData.TimeSetting[6] = "60s + 5 min.";
                    SmokeData.Volume[7] = "1300m3"; SmokeData.TimeSetting[7] = "60s + 7 min.";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 300 is the last label of this model text, and neither region has a 311
                // label for it, so a 311 input returns false.
                case "Protect 600 EU Software Version:  300 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "200m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "400m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "600m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "700m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 3 min.";
                    SmokeData.Volume[6] = "1100m3"; SmokeData.TimeSetting[6] = "60s + 5 min.";
                    SmokeData.Volume[7] = "1300m3"; SmokeData.TimeSetting[7] = "60s + 7 min.";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // In this table volume does not rise with the index. Slots 1 to 6 climb from 290
                // to 1700 m3, but slot 7 is "600m3" for "30s Turbo", smaller than slots 3 to 6, so
                // code that assumes larger index means more volume would misorder it. It uses the
                // same 1100 ml fluid text as the m2 tables.
                case "Protect 601 EU Software Version:  181 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "540m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "775m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "1050m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1700m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "600m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 230 of this model holds the same eight pairs. Worked lookup: setting 2
                // gives "540m3" for "40s".
                case "Protect 601 EU Software Version:  230 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "540m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "775m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "1050m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1700m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "600m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 240 uses the same table. Worked lookup: setting 5 reads "1050m3" with
                // "60s + 4 min.", and setting 6 reads "1700m3" with "60s + 9 min.".
                case "Protect 601 EU Software Version:  240 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "540m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "775m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "1050m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1700m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "600m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 250 has the same strings as 240, including the turbo pair in slot 7.
                case "Protect 601 EU Software Version:  250 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "540m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "775m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "1050m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1700m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "600m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 260 uses the same table. Slot 7's time text is the only entry in this
                // table that holds a word after the seconds instead of a plus and minutes.
                case "Protect 601 EU Software Version:  260 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "540m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "775m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "1050m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1700m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "600m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 270 holds the same values. Worked lookup: setting 3 gives "700m3" for
                // "60s".
                case "Protect 601 EU Software Version:  270 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "540m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "775m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "1050m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1700m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "600m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 280 uses the same table and the same 1100 ml fluid text.
                case "Protect 601 EU Software Version:  280 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "540m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "775m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "1050m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1700m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "600m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 290 returns the same eight pairs. Worked lookup: setting 4 gives "775m3"
                // for "60s + 1 min.".
                case "Protect 601 EU Software Version:  290 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "540m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "775m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "1050m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1700m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "600m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Versions 300 and 311 of this EU model text share one body through stacked
                // labels, so both return the 290 m3 start table with the turbo slot.
                case "Protect 601 EU Software Version:  300 ":
                // An empty label that falls through to the body under it, the same mechanism used
                // by the other stacked 300 and 311 pairs.
                case "Protect 601 EU Software Version:  311 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "540m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "775m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "1050m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1700m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "600m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // A strictly linear table: each setting adds 50 m3 and 5 s up to setting 6 (300 m3
                // in 30 s, which is 10 m3 per second), and setting 7 goes to 400 m3 in 40 s at the
                // same rate. Time texts mix "5S" with "10s"; they are plain strings, so the casing
                // reaches the display as written.
                case "Protect Focus 2F EU Software Version:  300 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "50m3"; SmokeData.TimeSetting[1] = "5S";
                    SmokeData.Volume[2] = "100m3"; SmokeData.TimeSetting[2] = "10s";
                    SmokeData.Volume[3] = "150m3"; SmokeData.TimeSetting[3] = "15s";
                    SmokeData.Volume[4] = "200m3"; SmokeData.TimeSetting[4] = "20S";
                    SmokeData.Volume[5] = "250m3"; SmokeData.TimeSetting[5] = "25S";
                    SmokeData.Volume[6] = "300m3"; SmokeData.TimeSetting[6] = "30S";
                    SmokeData.Volume[7] = "400m3"; SmokeData.TimeSetting[7] = "40S";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Another model text that gets the same table as the EU tables starting at 290 m3
                // above: same volumes, same times, the same slot 7 "600m3" for "30s Turbo" and the
                // same fluid text.
                case "Protect 602 EU Software Version:  240 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "540m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "775m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "1050m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1700m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "600m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 250 of this model text holds identical strings. Worked lookup: setting 1
                // gives "290m3" for "20s".
                case "Protect 602 EU Software Version:  250 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "540m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "775m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "1050m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1700m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "600m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 260 keeps the table. Worked lookup: setting 6 gives "1700m3" for "60s +
                // 9 min.".
                case "Protect 602 EU Software Version:  260 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "540m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "775m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "1050m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1700m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "600m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 270 returns the same eight pairs with the 1100 ml fluid text.
                case "Protect 602 EU Software Version:  270 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "540m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "775m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "1050m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1700m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "600m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 280 uses the same values. Its label keeps the two-space form with a
                // trailing space, like all labels of this model text.
                case "Protect 602 EU Software Version:  280 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "540m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "775m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "1050m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1700m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "600m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 290 uses the same table. Worked lookup: setting 5 gives "1050m3" for
                // "60s + 4 min.".
                case "Protect 602 EU Software Version:  290 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "540m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "775m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "1050m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1700m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "600m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 300 has its own body here, not stacked with 311, and no 311 label exists
                // for this model text.
                case "Protect 602 EU Software Version:  300 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "540m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "775m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "1050m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1700m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "600m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 301 is listed for this model text, unlike for the others sharing this
                // table, so a 301 input succeeds only with this model text.
                case "Protect 602 EU Software Version:  301 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "540m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "775m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "1050m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1700m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "600m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // US label of the spaced 200 m3 step model. Its values equal those of the EU
                // labels, and 180 is the only US version listed for it.
                case "Protect 600 US Software Version:  180 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "200m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "400m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "600m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "700m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "900m3"; SmokeData.TimeSetting[5] = "60s + 3 min.";
                    SmokeData.Volume[6] = "1100m3"; SmokeData.TimeSetting[6] = "60s + 5 min.";
                    SmokeData.Volume[7] = "1300m3"; SmokeData.TimeSetting[7] = "60s + 7 min.";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // US tables of this model carry lower volumes than the EU ones for the same times:
                // 500 instead of 540 m3 at 40 s, 600 instead of 700 at 60 s, and "530m3" instead
                // of "600m3" for the turbo text in slot 7. Of the volumes only slot 1, 290 m3 for
                // 20 s, matches the EU table.
                case "Protect 601 US Software Version:  181 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "500m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "600m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "670m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "950m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1500m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "530m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // US version 230 repeats the US 181 table. Worked lookup: setting 4 gives "670m3"
                // for "60s + 1 min.".
                case "Protect 601 US Software Version:  230 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "500m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "600m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "670m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "950m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1500m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "530m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // US version 260 uses the same values. Worked lookup: setting 5 gives "950m3" for
                // "60s + 4 min.".
                case "Protect 601 US Software Version:  260 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "500m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "600m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "670m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "950m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1500m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "530m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // US version 270 holds the same eight pairs, with "1500m3" in slot 6 for "60s + 9
                // min.".
                case "Protect 601 US Software Version:  270 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "500m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "600m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "670m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "950m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1500m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "530m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // US version 280 uses the same table and the same 1100 ml fluid text.
                case "Protect 601 US Software Version:  280 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "500m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "600m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "670m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "950m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1500m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "530m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // US version 290 uses the same table. A US input with the EU volumes would never
                // appear here, since the region text inside the key selects between the two
                // tables.
                case "Protect 601 US Software Version:  290 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "500m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "600m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "670m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "950m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1500m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "530m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // US versions 300 and 311 share one body through stacked labels and return the
                // lower US volumes, including "530m3" for the turbo slot.
                case "Protect 601 US Software Version:  300 ":
                // Falls through to the shared body above its statements, so a 311 input gets
                // exactly what a 300 input gets.
                case "Protect 601 US Software Version:  311 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "290m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "500m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "600m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "670m3"; SmokeData.TimeSetting[4] = "60s + 1 min.";
                    SmokeData.Volume[5] = "950m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "1500m3"; SmokeData.TimeSetting[6] = "60s + 9 min.";
                    SmokeData.Volume[7] = "530m3"; SmokeData.TimeSetting[7] = "30s Turbo";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Single-space version form again. Only four settings are filled, at 139 m3 per 15
                // s step: 139, 278, 417 and 556 m3 for 15, 30, 45 and 60 s (4 × 139 = 556). Slots
                // 5 to 7 hold "0" volume with " - " time.
                case "Protect 550 EU Software Version: 120":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "139m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "278m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "417m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "556m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "0"; SmokeData.TimeSetting[5] = " - ";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 130 repeats the version 120 table. As with every label using this form,
                // the key ends right after the number, with no trailing space.
                case "Protect 550 EU Software Version: 130":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "139m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "278m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "417m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "556m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "0"; SmokeData.TimeSetting[5] = " - ";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 140 uses the same table. Worked lookup: setting 3 gives "417m3" for
                // "45s", which is 3 × 139.
                case "Protect 550 EU Software Version: 140":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "139m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "278m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "417m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "556m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "0"; SmokeData.TimeSetting[5] = " - ";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Volumes climb 175 m3 per 15 s step (175, 350, 525 and 700 m3), and slot 5 adds
                // 1000 m3 for "60s + 3 min."; slots 6 and 7 hold "0" and " - ". The region follows
                // the model number without a space.
                case "Protect 700EU Software Version:  142 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "175m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "350m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "525m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "700m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1000m3"; SmokeData.TimeSetting[5] = "60s + 3 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 150 of this model text holds the same strings as the tables just above
                // it with 139 m3 steps, up to 556 m3, with slot 5 set to "0" and " - ". These are
                // not the 175 m3 steps of version 142, so each label's body decides on its own
                // what its version returns.
                case "Protect 700EU Software Version:  150 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "139m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "278m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "417m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "556m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "0"; SmokeData.TimeSetting[5] = " - ";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 151 repeats the version 150 table: four filled settings and the standard
                // 1100 ml fluid text.
                case "Protect 700EU Software Version:  151 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "139m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "278m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "417m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "556m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "0"; SmokeData.TimeSetting[5] = " - ";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Volumes 275, 550, 800 and 1100 m3 at 15, 30, 45 and 60 s, and slot 5 holds
                // "1500m3" for "60s + 3min.", with no space before min. Slots 6 and 7 hold "0" and
                // " - ".
                case "Protect 1100EU Software Version:  153 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "275m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "550m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "800m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1100m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1500m3"; SmokeData.TimeSetting[5] = "60s + 3min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 160 uses the same table. Worked lookup: setting 2 gives "550m3" for
                // "30s", which is 2 × 275.
                case "Protect 1100EU Software Version:  160 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "275m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "550m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "800m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1100m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1500m3"; SmokeData.TimeSetting[5] = "60s + 3min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 161 holds the same strings. Worked lookup: setting 4 gives "1100m3" for
                // "60s".
                case "Protect 1100EU Software Version:  161 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "275m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "550m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "800m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1100m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1500m3"; SmokeData.TimeSetting[5] = "60s + 3min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // The suffix after the version number is part of the key, so this text and a plain
                // 162 text are different cases, and only the suffixed one is listed. Its table has
                // higher volumes, 425, 820, 1150 and 1460 m3 for the same four times, with slot 5
                // set to "0".
                case "Protect 1100EU Software Version:  162 it ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "425m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "820m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1150m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1460m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "0"; SmokeData.TimeSetting[5] = " - ";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Plain version 180 returns the 275 m3 table, not the 425 m3 table of the suffixed
                // 180 label further down.
                case "Protect 1100EU Software Version:  180 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "275m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "550m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "800m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1100m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1500m3"; SmokeData.TimeSetting[5] = "60s + 3min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 230 uses the same table. Worked lookup: setting 5 gives "1500m3" for
                // "60s + 3min.".
                case "Protect 1100EU Software Version:  230 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "275m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "550m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "800m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1100m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1500m3"; SmokeData.TimeSetting[5] = "60s + 3min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 260 uses the same table and fluid text. The label's spacing matches 230:
                // two spaces before the number and one after.
                case "Protect 1100EU Software Version:  260 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "275m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "550m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "800m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1100m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1500m3"; SmokeData.TimeSetting[5] = "60s + 3min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 270 holds the same eight pairs. Worked lookup: setting 3 gives "800m3"
                // for "45s".
                case "Protect 1100EU Software Version:  270 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "275m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "550m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "800m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1100m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1500m3"; SmokeData.TimeSetting[5] = "60s + 3min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 280 uses the same table, with slots 6 and 7 set to "0" volume and " - "
                // time.
                case "Protect 1100EU Software Version:  280 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "275m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "550m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "800m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1100m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1500m3"; SmokeData.TimeSetting[5] = "60s + 3min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 290 uses the same strings as 280 and 300.
                case "Protect 1100EU Software Version:  290 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "275m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "550m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "800m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1100m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1500m3"; SmokeData.TimeSetting[5] = "60s + 3min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 300 is the last label of this model text; a 311 input for it reaches
                // default.
                case "Protect 1100EU Software Version:  300 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "275m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "550m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "800m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1100m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1500m3"; SmokeData.TimeSetting[5] = "60s + 3min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // A different model text maps to this same 275 m3 table. It is listed only for
                // version 180, so its other firmware numbers return false.
                case "Protect Focus3 EU Software Version:  180 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "275m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "550m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "800m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1100m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1500m3"; SmokeData.TimeSetting[5] = "60s + 3min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // The suffixed 180 text shares the 425 m3 table of the suffixed 162 label, while
                // the plain 180 text maps to the 275 m3 table, so the suffix alone decides which
                // table is used.
                case "Protect 1100EU Software Version:  180 it ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "425m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "820m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1150m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1460m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "0"; SmokeData.TimeSetting[5] = " - ";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Volumes 500, 875, 1200 and 1300 m3 at 15, 30, 45 and 60 s, and slot 5 holds 1700
                // m3 for "60s + 4 min.". The fluid text is the same 1100 ml text as the turbo
                // tables.
                case "Protect 1101EU Software Version:  181 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "500m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "875m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1200m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1300m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1700m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 230 of this model text keeps the table. Worked lookup: setting 2 gives
                // "875m3" for "30s".
                case "Protect 1101EU Software Version:  230 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "500m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "875m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1200m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1300m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1700m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 240 uses the same values, with slots 6 and 7 set to "0" and " - ".
                case "Protect 1101EU Software Version:  240 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "500m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "875m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1200m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1300m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1700m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 250 uses the same table. Worked lookup: setting 3 gives "1200m3" for
                // "45s".
                case "Protect 1101EU Software Version:  250 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "500m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "875m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1200m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1300m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1700m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 260 holds identical strings; the label keeps the unspaced region form of
                // this model text.
                case "Protect 1101EU Software Version:  260 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "500m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "875m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1200m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1300m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1700m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 270 uses the same table. Worked lookup: setting 4 gives "1300m3" for
                // "60s".
                case "Protect 1101EU Software Version:  270 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "500m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "875m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1200m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1300m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1700m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 280 returns the same eight pairs and fluid text as 270.
                case "Protect 1101EU Software Version:  280 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "500m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "875m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1200m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1300m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1700m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 290 uses the same table. Worked lookup: setting 5 gives "1700m3" for
                // "60s + 4 min.".
                case "Protect 1101EU Software Version:  290 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "500m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "875m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1200m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1300m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1700m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Versions 300 and 311 of this EU model text share one body through stacked
                // labels.
                case "Protect 1101EU Software Version:  300 ":
                // An empty label that falls through to the shared body, so 300 and 311 inputs
                // produce the same SmokeData.
                case "Protect 1101EU Software Version:  311 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "500m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "875m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1200m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1300m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1700m3"; SmokeData.TimeSetting[5] = "60s + 4 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // US region with a space before it, unlike the EU labels of this model number.
                // Version 181 fills four settings only (500, 860, 1080 and 1200 m3) and leaves
                // slot 5 as "0" and " - ".
                case "Protect 1101 US Software Version:  181 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "500m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "860m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1080m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1200m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "0"; SmokeData.TimeSetting[5] = " - ";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // From version 182 the US tables add slot 5: "1450m3" for "60s + 6 min.". Slots 1
                // to 4 keep the values of 181.
                case "Protect 1101 US Software Version:  182 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "500m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "860m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1080m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1200m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1450m3"; SmokeData.TimeSetting[5] = "60s + 6 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // US version 230 repeats the US 182 table, including the filled slot 5.
                case "Protect 1101 US Software Version:  230 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "500m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "860m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1080m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1200m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1450m3"; SmokeData.TimeSetting[5] = "60s + 6 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // US version 260 uses the same values. Worked lookup: setting 2 gives "860m3" for
                // "30s".
                case "Protect 1101 US Software Version:  260 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "500m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "860m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1080m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1200m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1450m3"; SmokeData.TimeSetting[5] = "60s + 6 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // US version 270 uses the same table and fluid text.
                case "Protect 1101 US Software Version:  270 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "500m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "860m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1080m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1200m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1450m3"; SmokeData.TimeSetting[5] = "60s + 6 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // US version 280 holds the same strings. Worked lookup: setting 3 gives "1080m3"
                // for "45s".
                case "Protect 1101 US Software Version:  280 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "500m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "860m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1080m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1200m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1450m3"; SmokeData.TimeSetting[5] = "60s + 6 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // US version 290 uses the same table; slots 6 and 7 remain "0" and " - ".
                case "Protect 1101 US Software Version:  290 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "500m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "860m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1080m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1200m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1450m3"; SmokeData.TimeSetting[5] = "60s + 6 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // US versions 300 and 311 share one body through stacked labels and return the
                // five-setting US table.
                case "Protect 1101 US Software Version:  300 ":
                // Falls through to the shared body below, the same mechanism as the other stacked
                // version pairs.
                case "Protect 1101 US Software Version:  311 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "500m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "860m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1080m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1200m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "1450m3"; SmokeData.TimeSetting[5] = "60s + 6 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Spaced model text with the single-space version form. 375 m3 per 15 s step: 375,
                // 750, 1125 and 1500 m3 (4 × 375 = 1500); slots 5 to 7 hold "0".
                case "Protect 1500 EU Software Version: 110":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "375m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "750m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1125m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1500m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "0"; SmokeData.TimeSetting[5] = " - ";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Version 130 repeats the version 110 table, and its key also ends right after the
                // number.
                case "Protect 1500 EU Software Version: 130":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "375m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "750m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1125m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1500m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "0"; SmokeData.TimeSetting[5] = " - ";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // This label drops the space before the region and uses the two-space form with a
                // trailing space, so a version 150 input must have that shape while versions 110
                // and 130 use the other one.
                case "Protect 1500EU Software Version:  150 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "375m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "750m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1125m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1500m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "0"; SmokeData.TimeSetting[5] = " - ";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Unspaced model text but single-space version with no trailing space. Each
                // label's spacing is its own, so it has to be copied exactly from the device text
                // rather than from a neighbouring label.
                case "Protect 1500EU Software Version: 151":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "375m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "750m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1125m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1500m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "0"; SmokeData.TimeSetting[5] = " - ";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // US version 110 returns the same 375 m3 step table as the EU 110 label; it is the
                // only US label of this model text.
                case "Protect 1500 US Software Version: 110":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "375m3"; SmokeData.TimeSetting[1] = "15s";
                    SmokeData.Volume[2] = "750m3"; SmokeData.TimeSetting[2] = "30s";
                    SmokeData.Volume[3] = "1125m3"; SmokeData.TimeSetting[3] = "45s";
                    SmokeData.Volume[4] = "1500m3"; SmokeData.TimeSetting[4] = "60s";
                    SmokeData.Volume[5] = "0"; SmokeData.TimeSetting[5] = " - ";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 1100ml";
                    _DataFound = true;
                    break;

                // Volumes 750, 1500 and 2200 m3 at 20, 40 and 60 s, then 3100 m3 for "30s + 4
                // min." and 4200 m3 for "60s + 11 min.". The fluid text names a 3000 ml size,
                // unlike the 1100 ml and 400 ml texts above.
                case "Protect 2200 EU Software Version:  160 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "750m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1500m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2200m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "3100m3"; SmokeData.TimeSetting[4] = "30s + 4 min.";
                    SmokeData.Volume[5] = "4200m3"; SmokeData.TimeSetting[5] = "60s + 11 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 3000ml";
                    _DataFound = true;
                    break;

                // Version 161 repeats the version 160 table. Worked lookup: setting 2 gives
                // "1500m3" for "40s", which is 2 × 750.
                case "Protect 2200 EU Software Version:  161 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "750m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1500m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2200m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "3100m3"; SmokeData.TimeSetting[4] = "30s + 4 min.";
                    SmokeData.Volume[5] = "4200m3"; SmokeData.TimeSetting[5] = "60s + 11 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 3000ml";
                    _DataFound = true;
                    break;

                // Version 170 uses the same values; this is the only model text with a 170 label.
                case "Protect 2200 EU Software Version:  170 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "750m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1500m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2200m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "3100m3"; SmokeData.TimeSetting[4] = "30s + 4 min.";
                    SmokeData.Volume[5] = "4200m3"; SmokeData.TimeSetting[5] = "60s + 11 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 3000ml";
                    _DataFound = true;
                    break;

                // Version 180 holds identical strings. Worked lookup: setting 5 gives "4200m3" for
                // "60s + 11 min.".
                case "Protect 2200 EU Software Version:  180 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "750m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1500m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2200m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "3100m3"; SmokeData.TimeSetting[4] = "30s + 4 min.";
                    SmokeData.Volume[5] = "4200m3"; SmokeData.TimeSetting[5] = "60s + 11 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 3000ml";
                    _DataFound = true;
                    break;

                // Version 230 uses the same table, with slots 6 and 7 set to "0" and " - ".
                case "Protect 2200 EU Software Version:  230 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "750m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1500m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2200m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "3100m3"; SmokeData.TimeSetting[4] = "30s + 4 min.";
                    SmokeData.Volume[5] = "4200m3"; SmokeData.TimeSetting[5] = "60s + 11 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 3000ml";
                    _DataFound = true;
                    break;

                // Version 260 uses the same table. Worked lookup: setting 4 gives "3100m3" for
                // "30s + 4 min.".
                case "Protect 2200 EU Software Version:  260 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "750m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1500m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2200m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "3100m3"; SmokeData.TimeSetting[4] = "30s + 4 min.";
                    SmokeData.Volume[5] = "4200m3"; SmokeData.TimeSetting[5] = "60s + 11 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 3000ml";
                    _DataFound = true;
                    break;

                // Version 270 returns the same eight pairs and the 3000 ml fluid text.
                case "Protect 2200 EU Software Version:  270 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "750m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1500m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2200m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "3100m3"; SmokeData.TimeSetting[4] = "30s + 4 min.";
                    SmokeData.Volume[5] = "4200m3"; SmokeData.TimeSetting[5] = "60s + 11 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 3000ml";
                    _DataFound = true;
                    break;

                // Version 280 uses the same table; the label keeps two spaces before the number
                // and one after.
                case "Protect 2200 EU Software Version:  280 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "750m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1500m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2200m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "3100m3"; SmokeData.TimeSetting[4] = "30s + 4 min.";
                    SmokeData.Volume[5] = "4200m3"; SmokeData.TimeSetting[5] = "60s + 11 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 3000ml";
                    _DataFound = true;
                    break;

                // Version 290 uses the same table. Worked lookup: setting 3 gives "2200m3" for
                // "60s".
                case "Protect 2200 EU Software Version:  290 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "750m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1500m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2200m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "3100m3"; SmokeData.TimeSetting[4] = "30s + 4 min.";
                    SmokeData.Volume[5] = "4200m3"; SmokeData.TimeSetting[5] = "60s + 11 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 3000ml";
                    _DataFound = true;
                    break;

                // Version 300 is the last label of this model text; no 311 label exists for it.
                case "Protect 2200 EU Software Version:  300 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "750m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1500m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2200m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "3100m3"; SmokeData.TimeSetting[4] = "30s + 4 min.";
                    SmokeData.Volume[5] = "4200m3"; SmokeData.TimeSetting[5] = "60s + 11 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 3000ml";
                    _DataFound = true;
                    break;

                // Volume does not rise with the index here: slot 4 is 2875 m3 for 70 s, but slot 5
                // is 2500 m3 for "30s + 6 min.", before slot 6 reaches 3700 m3 for "60s + 10
                // min.". This model uses its own 3000 ml fluid string.
                case "Protect 2201 EU Software Version:  181 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "900m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1800m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "2875m3"; SmokeData.TimeSetting[4] = "70s";
                    SmokeData.Volume[5] = "2500m3"; SmokeData.TimeSetting[5] = "30s + 6 min.";
                    SmokeData.Volume[6] = "3700m3"; SmokeData.TimeSetting[6] = "60s + 10 min.";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 3000ml";
                    _DataFound = true;
                    break;

                // Version 230 repeats the version 181 table. Worked lookup: setting 2 gives
                // "1800m3" for "40s", which is 2 × 900.
                case "Protect 2201 EU Software Version:  230 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "900m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1800m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "2875m3"; SmokeData.TimeSetting[4] = "70s";
                    SmokeData.Volume[5] = "2500m3"; SmokeData.TimeSetting[5] = "30s + 6 min.";
                    SmokeData.Volume[6] = "3700m3"; SmokeData.TimeSetting[6] = "60s + 10 min.";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 3000ml";
                    _DataFound = true;
                    break;

                // Version 240 uses the same values, with slot 7 set to "0" and " - ".
                case "Protect 2201 EU Software Version:  240 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "900m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1800m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "2875m3"; SmokeData.TimeSetting[4] = "70s";
                    SmokeData.Volume[5] = "2500m3"; SmokeData.TimeSetting[5] = "30s + 6 min.";
                    SmokeData.Volume[6] = "3700m3"; SmokeData.TimeSetting[6] = "60s + 10 min.";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 3000ml";
                    _DataFound = true;
                    break;

                // Version 250 uses the same table. Worked lookup: setting 3 gives "2700m3" for
                // "60s".
                case "Protect 2201 EU Software Version:  250 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "900m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1800m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "2875m3"; SmokeData.TimeSetting[4] = "70s";
                    SmokeData.Volume[5] = "2500m3"; SmokeData.TimeSetting[5] = "30s + 6 min.";
                    SmokeData.Volume[6] = "3700m3"; SmokeData.TimeSetting[6] = "60s + 10 min.";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 3000ml";
                    _DataFound = true;
                    break;

                // Version 260 holds identical strings and the same fluid text.
                case "Protect 2201 EU Software Version:  260 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "900m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1800m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "2875m3"; SmokeData.TimeSetting[4] = "70s";
                    SmokeData.Volume[5] = "2500m3"; SmokeData.TimeSetting[5] = "30s + 6 min.";
                    SmokeData.Volume[6] = "3700m3"; SmokeData.TimeSetting[6] = "60s + 10 min.";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 3000ml";
                    _DataFound = true;
                    break;

                // Version 270 uses the same table. Worked lookup: setting 4 gives "2875m3" for
                // "70s".
                case "Protect 2201 EU Software Version:  270 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "900m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1800m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "2875m3"; SmokeData.TimeSetting[4] = "70s";
                    SmokeData.Volume[5] = "2500m3"; SmokeData.TimeSetting[5] = "30s + 6 min.";
                    SmokeData.Volume[6] = "3700m3"; SmokeData.TimeSetting[6] = "60s + 10 min.";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 3000ml";
                    _DataFound = true;
                    break;

                // Version 280 uses the same eight pairs as 270.
                case "Protect 2201 EU Software Version:  280 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "900m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1800m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "2875m3"; SmokeData.TimeSetting[4] = "70s";
                    SmokeData.Volume[5] = "2500m3"; SmokeData.TimeSetting[5] = "30s + 6 min.";
                    SmokeData.Volume[6] = "3700m3"; SmokeData.TimeSetting[6] = "60s + 10 min.";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 3000ml";
                    _DataFound = true;
                    break;

                // Version 290 uses the same table. Worked lookup: setting 6 gives "3700m3" for
                // "60s + 10 min.".
                case "Protect 2201 EU Software Version:  290 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "900m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1800m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "2875m3"; SmokeData.TimeSetting[4] = "70s";
                    SmokeData.Volume[5] = "2500m3"; SmokeData.TimeSetting[5] = "30s + 6 min.";
                    SmokeData.Volume[6] = "3700m3"; SmokeData.TimeSetting[6] = "60s + 10 min.";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 3000ml";
                    _DataFound = true;
                    break;

                // Versions 300 and 311 of this EU model text share one body through stacked
                // labels.
                case "Protect 2201 EU Software Version:  300 ":
                // An empty label that falls through to the body below it, so a 311 input returns
                // the same table as a 300 input.
                case "Protect 2201 EU Software Version:  311 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "900m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1800m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2700m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "2875m3"; SmokeData.TimeSetting[4] = "70s";
                    SmokeData.Volume[5] = "2500m3"; SmokeData.TimeSetting[5] = "30s + 6 min.";
                    SmokeData.Volume[6] = "3700m3"; SmokeData.TimeSetting[6] = "60s + 10 min.";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 3000ml";
                    _DataFound = true;
                    break;

                // The single US label of this model text. Its values equal the EU ones, including
                // the 3000 ml fluid text.
                case "Protect 2200 US Software Version:  180 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "750m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1500m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2200m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "3100m3"; SmokeData.TimeSetting[4] = "30s + 4 min.";
                    SmokeData.Volume[5] = "4200m3"; SmokeData.TimeSetting[5] = "60s + 11 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Std. 3000ml";
                    _DataFound = true;
                    break;

                // US version 181 lists four settings: 900, 1700, 2400 and 2700 m3 at 20, 40, 60
                // and 70 s. Slot 5 stays "0", so this table has fewer filled slots than the EU
                // one.
                case "Protect 2201 US Software Version:  181 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "900m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1700m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "2700m3"; SmokeData.TimeSetting[4] = "70s";
                    SmokeData.Volume[5] = "0"; SmokeData.TimeSetting[5] = " - ";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 3000ml";
                    _DataFound = true;
                    break;

                // From US version 182, slot 5 holds "1610m3" for "30s + 6 min."; slots 1 to 4 keep
                // the values of 181.
                case "Protect 2201 US Software Version:  182 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "900m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1700m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "2700m3"; SmokeData.TimeSetting[4] = "70s";
                    SmokeData.Volume[5] = "1610m3"; SmokeData.TimeSetting[5] = "30s + 6 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 3000ml";
                    _DataFound = true;
                    break;

                // US version 230 repeats the US 182 table, including the filled slot 5.
                case "Protect 2201 US Software Version:  230 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "900m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1700m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "2700m3"; SmokeData.TimeSetting[4] = "70s";
                    SmokeData.Volume[5] = "1610m3"; SmokeData.TimeSetting[5] = "30s + 6 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 3000ml";
                    _DataFound = true;
                    break;

                // US version 260 uses the same values. Worked lookup: setting 2 gives "1700m3" for
                // "40s".
                case "Protect 2201 US Software Version:  260 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "900m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1700m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "2700m3"; SmokeData.TimeSetting[4] = "70s";
                    SmokeData.Volume[5] = "1610m3"; SmokeData.TimeSetting[5] = "30s + 6 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 3000ml";
                    _DataFound = true;
                    break;

                // US version 270 uses the same table and fluid string.
                case "Protect 2201 US Software Version:  270 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "900m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1700m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "2700m3"; SmokeData.TimeSetting[4] = "70s";
                    SmokeData.Volume[5] = "1610m3"; SmokeData.TimeSetting[5] = "30s + 6 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 3000ml";
                    _DataFound = true;
                    break;

                // US version 280 holds identical strings. Worked lookup: setting 3 gives "2400m3"
                // for "60s".
                case "Protect 2201 US Software Version:  280 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "900m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1700m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "2700m3"; SmokeData.TimeSetting[4] = "70s";
                    SmokeData.Volume[5] = "1610m3"; SmokeData.TimeSetting[5] = "30s + 6 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 3000ml";
                    _DataFound = true;
                    break;

                // US version 290 uses the same table; slots 6 and 7 hold "0" and " - ".
                case "Protect 2201 US Software Version:  290 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "900m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1700m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "2700m3"; SmokeData.TimeSetting[4] = "70s";
                    SmokeData.Volume[5] = "1610m3"; SmokeData.TimeSetting[5] = "30s + 6 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 3000ml";
                    _DataFound = true;
                    break;

                // US versions 300 and 311 share one body through stacked labels.
                case "Protect 2201 US Software Version:  300 ":
                // Falls through to the shared body beneath it, the same way as the EU pair of this
                // model text.
                case "Protect 2201 US Software Version:  311 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "900m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "1700m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "2400m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "2700m3"; SmokeData.TimeSetting[4] = "70s";
                    SmokeData.Volume[5] = "1610m3"; SmokeData.TimeSetting[5] = "30s + 6 min.";
                    SmokeData.Volume[6] = "0"; SmokeData.TimeSetting[6] = " - ";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 3000ml";
                    _DataFound = true;
                    break;

                // A model text with a letter group between the number and the region, at version
                // 400. Volumes are 350, 700 and 850 m3 at 20, 40 and 60 s, then 1000 and 1275 m3
                // and the text "1900" for 1, 5 and 10 extra minutes. The slot 4 time text has two
                // spaces after the plus sign and is stored as written.
                case "Protect 800i C EU Software Version:  400 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "350m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "700m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "850m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "1000m3"; SmokeData.TimeSetting[4] = "60s +  1 min.";
                    SmokeData.Volume[5] = "1275m3"; SmokeData.TimeSetting[5] = "60s + 5 min.";
                    SmokeData.Volume[6] = "1900"; SmokeData.TimeSetting[6] = "60s + 10 min.";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 1100ml";
                    _DataFound = true;
                    break;

                // US version 400 of this model text holds the same strings as the EU one,
                // including the 1100 ml fluid string.
                case "Protect 800i C US Software Version:  400 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "350m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "700m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "850m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "1000m3"; SmokeData.TimeSetting[4] = "60s +  1 min.";
                    SmokeData.Volume[5] = "1275m3"; SmokeData.TimeSetting[5] = "60s + 5 min.";
                    SmokeData.Volume[6] = "1900"; SmokeData.TimeSetting[6] = "60s + 10 min.";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 1100ml";
                    _DataFound = true;
                    break;

                // Volumes 425, 850 and 1350 m3 at 20, 40 and 60 s, 1600 m3 at 80 s, then 1950 and
                // 2740 m3 for 4 and 9 extra minutes beyond 80 s.
                case "Protect 1500i C EU Software Version:  400 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "425m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "850m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "1350m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "1600m3"; SmokeData.TimeSetting[4] = "80s";
                    SmokeData.Volume[5] = "1950m3"; SmokeData.TimeSetting[5] = "80s + 4 min.";
                    SmokeData.Volume[6] = "2740m3"; SmokeData.TimeSetting[6] = "80s + 9 min.";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 1100ml";
                    _DataFound = true;
                    break;

                // The US version differs from the EU one only in slot 5's time text, "80s + 6
                // min." instead of "80s + 4 min."; the volumes are the same.
                case "Protect 1500i C US Software Version:  400 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "425m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "850m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "1350m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "1600m3"; SmokeData.TimeSetting[4] = "80s";
                    SmokeData.Volume[5] = "1950m3"; SmokeData.TimeSetting[5] = "80s + 6 min.";
                    SmokeData.Volume[6] = "2740m3"; SmokeData.TimeSetting[6] = "80s + 9 min.";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 1100ml";
                    _DataFound = true;
                    break;

                // Version 401 of the EU model text repeats the version 400 table slot for slot.
                case "Protect 800i C EU Software Version:  401 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "350m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "700m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "850m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "1000m3"; SmokeData.TimeSetting[4] = "60s +  1 min.";
                    SmokeData.Volume[5] = "1275m3"; SmokeData.TimeSetting[5] = "60s + 5 min.";
                    SmokeData.Volume[6] = "1900"; SmokeData.TimeSetting[6] = "60s + 10 min.";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 1100ml";
                    _DataFound = true;
                    break;

                // US version 401 holds the same strings as US 400 and EU 401.
                case "Protect 800i C US Software Version:  401 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "350m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "700m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "850m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "1000m3"; SmokeData.TimeSetting[4] = "60s +  1 min.";
                    SmokeData.Volume[5] = "1275m3"; SmokeData.TimeSetting[5] = "60s + 5 min.";
                    SmokeData.Volume[6] = "1900"; SmokeData.TimeSetting[6] = "60s + 10 min.";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 1100ml";
                    _DataFound = true;
                    break;

                // EU version 401 repeats EU 400, with "80s + 4 min." in slot 5.
                case "Protect 1500i C EU Software Version:  401 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "425m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "850m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "1350m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "1600m3"; SmokeData.TimeSetting[4] = "80s";
                    SmokeData.Volume[5] = "1950m3"; SmokeData.TimeSetting[5] = "80s + 4 min.";
                    SmokeData.Volume[6] = "2740m3"; SmokeData.TimeSetting[6] = "80s + 9 min.";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 1100ml";
                    _DataFound = true;
                    break;

                // US version 401 repeats US 400, keeping "80s + 6 min." in slot 5.
                case "Protect 1500i C US Software Version:  401 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "425m3"; SmokeData.TimeSetting[1] = "20s";
                    SmokeData.Volume[2] = "850m3"; SmokeData.TimeSetting[2] = "40s";
                    SmokeData.Volume[3] = "1350m3"; SmokeData.TimeSetting[3] = "60s";
                    SmokeData.Volume[4] = "1600m3"; SmokeData.TimeSetting[4] = "80s";
                    SmokeData.Volume[5] = "1950m3"; SmokeData.TimeSetting[5] = "80s + 6 min.";
                    SmokeData.Volume[6] = "2740m3"; SmokeData.TimeSetting[6] = "80s + 9 min.";
                    SmokeData.Volume[7] = "0"; SmokeData.TimeSetting[7] = " - ";
                    SmokeData.Fluid_Type = "Xtra+ 1100ml";
                    _DataFound = true;
                    break;

                // Another model text using the linear table of 50 m3 per 5 s. Only version 311 is
                // listed for it, and the region must read EU.
                case "Protect Focus 2C EU Software Version:  311 ":
                    SmokeData.Volume[0] = " - ";
                    SmokeData.TimeSetting[0] = "Demo";
                    SmokeData.Volume[1] = "50m3"; SmokeData.TimeSetting[1] = "5S";
                    SmokeData.Volume[2] = "100m3"; SmokeData.TimeSetting[2] = "10s";
                    SmokeData.Volume[3] = "150m3"; SmokeData.TimeSetting[3] = "15s";
                    SmokeData.Volume[4] = "200m3"; SmokeData.TimeSetting[4] = "20S";
                    SmokeData.Volume[5] = "250m3"; SmokeData.TimeSetting[5] = "25S";
                    SmokeData.Volume[6] = "300m3"; SmokeData.TimeSetting[6] = "30S";
                    SmokeData.Volume[7] = "400m3"; SmokeData.TimeSetting[7] = "40S";
                    SmokeData.Fluid_Type = "EXTRA+ 1100ml";
                    _DataFound = true;
                    break;

                // Reached by any text without an exact label, null included. It overwrites all
                // eight slot pairs and the fluid text with question marks, so no values from a
                // matched table can show after a failed lookup. Slot 0 uses " ? " and " ?" with
                // spaces, while slots 1 to 7 use a bare "?".
                default:
                    SmokeData.Volume[0] = " ? ";
                    SmokeData.TimeSetting[0] = " ?";
                    SmokeData.Volume[1] = "?"; SmokeData.TimeSetting[1] = "?";
                    SmokeData.Volume[2] = "?"; SmokeData.TimeSetting[2] = "?";
                    SmokeData.Volume[3] = "?"; SmokeData.TimeSetting[3] = "?";
                    SmokeData.Volume[4] = "?"; SmokeData.TimeSetting[4] = "?";
                    SmokeData.Volume[5] = "?"; SmokeData.TimeSetting[5] = "?";
                    SmokeData.Volume[6] = "?"; SmokeData.TimeSetting[6] = "?";
                    SmokeData.Volume[7] = "?"; SmokeData.TimeSetting[7] = "?";
                    SmokeData.Fluid_Type = "?";
                    // _DataFound already holds false when this branch runs; assigning it again
                    // keeps the outcome of this branch visible in its own body.
                    _DataFound = false;
                    break;
                #endregion
            }
            #region Return status
            // Both branches return _DataFound unchanged: true means a named case filled a table,
            // false means the default branch wrote placeholders.
            if (_DataFound)
            {
                return true;
            }
            else
            {
                return false;
            }
            #endregion
        }

    }
}
