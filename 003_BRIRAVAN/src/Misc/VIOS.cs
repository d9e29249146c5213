/*
 * Keeps an ordered registry of VIO variables, each built from a definition string whose fields are
 * separated by NUL characters, together with a Device whose ActValue_Changed is re-raised as
 * Device_Changed. Add hands the string to Initialization, which registers a constant, or registers
 * a Modbus-style variable after checking its type against the function number taken from its
 * address, or selects an already known name. After construction and after ClearAll, index 0 holds
 * the built-in ERR entry. The remaining members find entries by index or by upper-cased name, read
 * or write their actual and requested values, and attach handlers to their events.
 */
using System;
using System.Collections.Generic;

using BRIRAVAN.Misc;

namespace BRIRAVAN.Misc
{
    public class VIOS
    {

        /// <summary>
        /// Result of Add: ERROR for any rejected string, ADDED for a new entry, ADDED_NAME when the
        /// string is only an existing name and that entry becomes Last.
        /// </summary>
        public enum IS
        {
            ERROR,
            ADDED,
            ADDED_NAME
        }

        public Device device;

        /// <summary>
        /// Index behind Selected; -1 until SelectIndex receives a valid value.
        /// </summary>
        private int _selected;
        public event EventHandler Device_Changed = delegate { };
        /// <summary>
        /// Index behind Last: set by Add on ADDED and by Initialization on ADDED_NAME, -1 while
        /// nothing has been added.
        /// </summary>
        private int _Last = -1;
        private List<VIO> vio= new List<VIO>();
        /// <summary>
        /// Name from the latest successful Add; for ADDED_NAME it is the string as given, not
        /// upper-cased.
        /// </summary>
        private string LastAddedName = "";


        public VIOS( string Name )
        {
            device = new Device(Name);
            device.ActValue_Changed += new EventHandler(Event_Device_Changed);
            _selected = -1;
            _Last = -1;
            vio.Clear();
            // Registers the built-in ERR entry at index 0 as a four-field digital ERROR
            // definition. The lines after it force its values to 1 and its function and address to
            // 0, so the duplicate-address check compares later entries against 0 rather than the
            // parsed address.
            Add("ERR\0ERROR\00X02ffff\0\"Connection\"");
            Last._ActValue = 1;
            Last._ReqValue = 1;
            Last.Fnc = 0;
            Last.Address = 0;
            Last.Ready = true;
        }

        /// <summary>
        /// Linear search that returns the first entry whose Name equals the upper-cased argument,
        /// or -1; Initialization stores names upper-cased, so "temp" finds "TEMP".
        /// </summary>
        public int FindName( string str )
        {
            int i;
            str = str.ToUpper();  //wszystkie w tej klasie nazwy są wielkimi lierami
            for ( i = 0; i < vio.Count; i++ )
            {
                if ( vio[i].Name == str )
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Re-raises the device's ActValue_Changed with this registry as sender, so Device_Changed
        /// subscribers receive a VIOS rather than the Device.
        /// </summary>
        public void Event_Device_Changed(object sender, EventArgs e)
        {
            Device_Changed(this, e);
        }

        /// <summary>
        /// Used when a Min field is not a number: the field is taken as the name of another entry,
        /// whose current value becomes Min and whose later ActValue_Changed events go to
        /// evio.Min_Setting. Returns false if no entry has that name.
        /// </summary>
        public bool RepairMin( VIO evio, string str )
        {
            int i;
            i = FindName(str);
            if (i >= 0)
            {
                evio.Min = vio[i]._ActValue;
                vio[i].ActValue_Changed +=new EventHandler(evio.Min_Setting);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same linking as RepairMin, for Max.
        /// </summary>
        public bool RepairMax( VIO evio, string str )
        {
            int i;
            i = FindName(str);
            if (i >= 0)
            {
                evio.Max = vio[i]._ActValue;
                vio[i].ActValue_Changed += new EventHandler(evio.Max_Setting);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same linking for the decimal-places count, accepted only while the referenced entry's
        /// value is from 0 up to below 5; a value of 3.7 passes and is truncated to 3.
        /// </summary>
        public bool RepairDot( VIO evio, string str )
        {
            int i;
            i = FindName(str);
            if (i >= 0 && vio[i]._ActValue >= 0 && vio[i]._ActValue < 5)
            {
                evio.Dot = (int)vio[i]._ActValue;
                vio[i].ActValue_Changed += new EventHandler(evio.Dot_Setting);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Parses one definition with fields 0 name, 1 value or type word, 2 address, 3 quoted
        /// text, 4 quoted unit, 5 access letters, 6 '|'-separated parameter tokens, 7 min or quoted
        /// list, 8 max. A known name on its own selects that entry. Two fields make a constant,
        /// four make a digital entry, and seven or more make a full entry. Other counts, or a known
        /// name with more fields, return ERROR. The entry is appended only after every check
        /// passes, so a rejected string leaves the list unchanged.
        /// </summary>
        IS Initialization( string str )
        {
            VIO evio = new VIO();   //obiekt przechowywujący wszystkie informację o zmiennej
			string[] substr;
			string[] subparam;
			string subname;
            int i;
            substr = str.Split('\0');   //podziel na kawałki
            subname = substr[0].ToUpper();
            i = FindName(subname);
            if (i >= 0)
            {
                if (substr.Length == 1)
                {
                    LastAddedName = substr[0];
                    _Last = i;
                    return IS.ADDED_NAME;
                }
                return IS.ERROR;
            }
            // For example "GAIN\02.5" gives a CONST entry with value 2.5 and Text "2.5";
            // double.Parse uses the current culture, and a value it rejects is caught and returned
            // as ERROR.
            if (substr.Length == 2)     //dana stała - nie można żądać odczytu
            {
                try
                {
                    evio._ActValue = double.Parse(substr[1]);
                    evio.Type = VIO.TYPE.CONST;
                    evio.Text = substr[1];
                    evio.Name = subname;
                    LastAddedName = subname;
                    evio.Init = true;
                    evio.ParentIndex = vio.Count;
                    vio.Add(evio);
                    return IS.ADDED;
                }
                catch
                {
                    return IS.ERROR;
                }
            }
            else if (substr.Length >= 4)
            {
                evio.Address = cVal.FindInt32( substr[ 2 ] );
                // The function number is the address shifted right by 16, so an address of 0x30010
                // gives function 3, which WORD, LONG and FLOAT accept.
                evio.Fnc = evio.Address >> 16;    //taki numer funkcji Modbus
                // No two entries may share an address; every existing entry, constants and the ERR
                // entry included, is compared.
                foreach (VIO row in vio)
                {
                    if (row.Address == evio.Address)
                    {
                        return IS.ERROR;
                    }
                }
                // Each type word admits only certain function numbers: WORD, LONG and FLOAT need 3
                // or 4 and are analog; COIL needs 1 and is read-write; WARNING, ERROR and INFO
                // need 2 and are read-only. The comparisons are exact, so lower-case type words
                // are rejected.
                if (substr[1] == "WORD")    //16-bitów bez znaku
                {
                    if (evio.Fnc != 3 && evio.Fnc != 4)
                    {
                        return IS.ERROR;
                    }
                    evio.Type = VIO.TYPE.WORD;
                    evio.Digital = false;
                }
                else if (substr[1] == "LONG")
                {
                    if (evio.Fnc != 3 && evio.Fnc != 4)
                    {
                        return IS.ERROR;
                    }
                    evio.Type = VIO.TYPE.LONG;
                    evio.Digital = false;
                }
                else if (substr[1] == "FLOAT")
                {
                    if (evio.Fnc != 3 && evio.Fnc != 4)
                    {
                        return IS.ERROR;
                    }
                    evio.Type = VIO.TYPE.FLOAT;
                    evio.Digital = false;
                }
                else if (substr[1] == "COIL")    //1-bit binarny
                {
                    if (evio.Fnc != 1)
                    {
                        return IS.ERROR;
                    }
                    evio.Type = VIO.TYPE.COIL;
                    evio.Access = VIO.ACCESS.RW;
                    evio.Digital = true;
                }
                else if (substr[1] == "WARNING")    //1-bit binarny
                {
                    if (evio.Fnc != 2)
                    {
                        return IS.ERROR;
                    }
                    evio.Type = VIO.TYPE.WARNING;
                    evio.Access = VIO.ACCESS.R;
                    evio.Digital = true;
                }
                else if (substr[1] == "ERROR")    //1-bit binarny
                {
                    if (evio.Fnc != 2)
                    {
                        return IS.ERROR;
                    }
                    evio.Type = VIO.TYPE.ERROR;
                    evio.Access = VIO.ACCESS.R;
                    evio.Digital = true;
                }
                else if (substr[1] == "INFO")
                {
                    if (evio.Fnc != 2)
                    {
                        return IS.ERROR;
                    }
                    evio.Type = VIO.TYPE.INFO;
                    evio.Access = VIO.ACCESS.R;
                    evio.Digital = true;
                }
                else
                {
                    return IS.ERROR; 
                }




                // The text field must be at least two characters long and wrapped in double
                // quotes; a field of just two quotes gives empty text.
                if ( substr[3].Length < 2 || substr[3][0] != '\"' || substr[3][substr[3].Length-1] != '\"' )
                {
                    return IS.ERROR;
                }
                evio.Text = substr[3].Substring( 1 , substr[3].Length-2 );         //w cudzysłowiu mogą być odstępy

                // A four-field definition has no unit, access or parameters, so only digital types
                // are accepted here.
                if (substr.Length == 4)
                {
                    if (evio.Digital == false)
                    {
                        return IS.ERROR;
                    }
                    evio.Name = subname;
                    LastAddedName = subname;
                    evio.Init = true;
                    evio.ParentIndex = vio.Count;
                    vio.Add(evio);
                }
                else
                {
                    
                    // Digital entries with more than four fields also take this branch, so the
                    // access set by the type check for COIL, WARNING and the like is replaced by
                    // the one parsed from field 5.
                    if (substr.Length < 7) 
                    {
                        return IS.ERROR; 
                    }

                    if (substr[4].Length < 2 || substr[4][0] != '\"' || substr[4][substr[4].Length - 1] != '\"')
                    {
                        return IS.ERROR;
                    }

                    evio.Unit = substr[4].Substring(1, substr[4].Length - 2);    //w cudzysłowiu mogą być odstępy

                    // Contains tests substrings, so order matters: "RW" or "WR" anywhere wins,
                    // then any "R", then any "W"; write-only entries need at least eight fields.
                    if (substr[5].Contains("RW") || substr[5].Contains("WR"))
                    {
                        evio.Access = VIO.ACCESS.RW;
                        if (substr.Length < 7) 
                        { 
                            return IS.ERROR; 
                        }
                    }
                    else if (substr[5].Contains("R"))
                    {
                        evio.Access = VIO.ACCESS.R;
                    }
                    else if (substr[5].Contains("W"))
                    {
                        evio.Access = VIO.ACCESS.W;
                        if (substr.Length < 8) 
                        { 
                            return IS.ERROR; 
                        }
                    }
                    else
                    {
                        return IS.ERROR;
                    }

                    if (evio.Fnc == 4)          //odczyt input register 0x and 1x
                    {
                        if (evio.Access == VIO.ACCESS.RW || evio.Access == VIO.ACCESS.W)
                        {
                            return IS.ERROR;
                        }
                    }

                    // PARAMETRY
                    subparam = substr[6].Split('|');
                    evio.Param = 0;
                    // Each token, with spaces and tabs removed, is tried in turn as a format word,
                    // a precision Dn and a length Ln. A token matching none of these is taken as
                    // the name of another entry that supplies the precision through RepairDot. For
                    // example, "F32|D2" gives Param 0x80000003 and Dot 2.
                    for ( i = 0; i < subparam.Length; i++)
                    {
                        bool ok = false;
                        string token = subparam[ i ].Replace( " ", "" );
                        token = token.Replace( "\t", "");
                        uint temp = 0;
                        if ( token == "UDEC" )
                        {
                            temp |= 0x40000001;     //wartość dziesiętna bez znaku
                        }
                        else if ( token == "DEC" )
                        {
                            temp |= 0x80000001;     //wartość dziesiętna ze znakiem         
                        }
                        else if ( token == "UQ16" )
                        {   
                            temp |= 0x4000020F; 
                        }
                        else if ( token == "Q15" )
                        {   
                            temp |= 0x8000010F;
                        }
                        else if ( token == "F32" )
                        {   
                            temp |= 0x80000003;
                        }
                        else if ( token == "SSEL" )   //wartość tekstowa ze wskaźnikiem wyboru
                        {
                            temp |= 0x40000009; 
                        }
                        else if ( token == "MSEL" )   //wartość tekstowa z wyborem
                        {   
                            temp |= 0x4000000a; 
                        }
                        else if ( token == "HMSDMY" )   //zegar z datą DZIEŃ MIESIĄC ROK
                        {   
                            temp |= 0x40000006; 
                        }
                        else if ( token == "HMS" )   //zegar godzina minuta sekunda
                        {   
                            temp |= 0x40000005; 
                        }
                        else if ( token == "INFIN" )
                        {   
                            // INFIN only sets a flag bit above the low 12 bits, so it can be
                            // combined with any format word.
                            evio.Param |= 0x8000000; 
                            ok = true;   
                        }
                        if (temp != 0)
                        {
                            ok = true;
                            // The low 12 bits hold the format code, so only one format word is
                            // allowed. UQ16, for example, puts 0x20F there.
                            if ((evio.Param & 0xfff) == 0)
                            {
                                evio.Param |= temp; 
                            }
                            else
                            {   
                                return IS.ERROR; 
                            }
                        }
                        // 1000 means no match, since it lies outside both the 0..5 precision range
                        // and the 2..12 length range tested below.
                        temp = 1000;
                        if ( token == "D0" )
                        {   
                            temp = 0;   
                        }
                        else if ( token == "D1" )
                        {   
                            temp = 1; 
                        }
                        else if ( token == "D2" )
                        {   
                            temp = 2; 
                        }
                        else if ( token == "D3" )
                        {   
                            temp = 3; 
                        }
                        else if ( token == "D4" )
                        {   
                            temp = 4; 
                        }
                        else if ( token == "D5" )
                        {   
                            temp = 5; 
                        }
                        // Precision runs from 0 to 5; a further Dn is rejected once Dot is
                        // non-zero.
                        if (temp <= 5)
                        {
                            ok = true;
                            if (evio.Dot == 0)
                            {
                                evio.Dot = (int)temp;
                            }
                            else
                            {  
                                return IS.ERROR; 
                            }
                        }
                        temp = 1000;
                        if ( token == "L2" )
                        {   
                            temp = 2; 
                        }
                        else if ( token == "L3" )
                        {   
                            temp = 3; 
                        }
                        else if ( token == "L4" )
                        {   
                            temp = 4; 
                        }
                        else if ( token == "L5" )
                        {   
                            temp = 5; 
                        }
                        else if ( token == "L6" )
                        {   
                            temp = 6; 
                        }
                        else if ( token == "L7" )
                        {   
                            temp = 7; 
                        }
                        else if ( token == "L8" )
                        {   
                            temp = 8; 
                        }
                        else if ( token == "L9" )
                        {   
                            temp = 9; 
                        }
                        else if ( token == "L10" )
                        {   
                            temp = 10; 
                        }
                        else if ( token == "L11" )
                        {   
                            temp = 11; 
                        }
                        else if ( token == "L12" )
                        {   
                            temp = 12; 
                        }
                        // Lengths run from 2 to 12. A length is accepted only while Length still
                        // equals 12, and each accepted one also sets flag 0x4000000.
                        if (temp >= 2 && temp <= 12)
                        {
                            ok = true;
                            if (evio.Length == 12)
                            {
                                evio.Length = (int)temp;
                                evio.Param |= 0x4000000;
                            }
                            else
                            {  
                                return IS.ERROR; 
                            }
                        }
                        if (ok == false)
                        {
                            if (!RepairDot( evio, token ) )
                            {
                                return IS.ERROR;
                            }
                        }
                    }

                    // A full entry must name a format word; "D2|L4" on its own is rejected here.
                    if ((evio.Param & 0xfff) == 0)
                    {
                        
                        return IS.ERROR;
                    }

                    // LISTA WARTOŚCI TEKSTOWYCH
                    if ( cVal.Type(evio.Param, cHmiVio.VISVAL_09__COMBOBOX) || cVal.Type(evio.Param, cHmiVio.VISVAL_0A__VALUE_HEX) )
                    {
                        // For these two parameter kinds field 7 must be a quoted list of at least
                        // two '|'-separated items; "\"Off|On\"" gives TextValue {"Off","On"}, Min
                        // 0 and Max 2.
                        if (substr.Length < 8 || substr[7].Length < 2 || substr[7][0] != '\"' || substr[7][substr[7].Length - 1] != '\"')
                        {
                            return IS.ERROR;
                        }
                        string tmp = substr[ 7 ].Substring( 1 , substr[ 7 ].Length-2 );
                        evio.TextValue = tmp.Split( '|' );
                        if ( !( evio.TextValue.Length > 1 ) )
                        {
                            return IS.ERROR;
                        }
                        evio.Min = 0;
                        evio.Max = evio.TextValue.Length;
                    }
                    else
                    {
                        // Only writable entries need limits, in fields 7 and 8; read-only ones
                        // keep Min and Max as the new VIO had them.
                        if (evio.Access == VIO.ACCESS.RW || evio.Access == VIO.ACCESS.W)
                        {
                            if (substr.Length < 9)
                            {
                                return IS.ERROR;
                            }
                            // TryParse writes straight into Min and Max, and a non-number is then
                            // looked up as an entry name. So fields "10" and "LIMIT" give Min 10
                            // and a Max taken from entry LIMIT that follows its later changes.
                            if (!double.TryParse(substr[7], out evio.Min))
                            {
                                if (!RepairMin(evio, substr[7]))
                                {
                                    return IS.ERROR;
                                }
                            }
                            if (!double.TryParse(substr[8], out evio.Max))
                            {
                                if (!RepairMax(evio, substr[8]))
                                {
                                    return IS.ERROR;
                                }
                            }
                        }
                    }
                    evio.Name = subname;
                    LastAddedName = subname;
                    evio.Init = true;
                    // ParentIndex is the position the entry is about to take in the list.
                    evio.ParentIndex = vio.Count;
                    vio.Add(evio);
                }

                return IS.ADDED;
            }
            return IS.ERROR;
        }

        /// <summary>
        /// Only ADDED moves Last to the new entry; ADDED_NAME has already moved it inside
        /// Initialization, and ERROR leaves it where it was.
        /// </summary>
        public IS Add( string str )
        {
            IS returned;
            returned = Initialization(str);
            if (returned == IS.ADDED)
            {
                _Last = vio.Count - 1;
            }
            return returned;
        }

        /// <summary>
        /// The entry is reset in place rather than removed, so later indexes and ParentIndex values
        /// stay valid; only the upper bound is checked.
        /// </summary>
        public void Remove( int i )
        {
            if (i < this.Size)
            {
                vio[i].Reset();
            }
        }

        /// <summary>
        /// Rebuilds the registry as the constructor does, but with a new Device named by an empty
        /// string; Device_Changed subscribers now hear that device through Event_Device_Changed.
        /// </summary>
        public void ClearAll()
        {
            device = new Device("");
            device.ActValue_Changed += new EventHandler(Event_Device_Changed);
            vio.Clear();
            LastAddedName = "";
            _Last = -1;
            Add("ERR\0ERROR\00X02ffff\0\"Connection\"");
            Last._ActValue = 1;
            Last._ReqValue = 1;
            Last.Fnc = 0;
            Last.Address = 0;
            Last.Ready = true;
        }

        public int Size
        {
            get
            {
                return vio.Count;
            }
        }

        /// <summary>
        /// When the index is -1 or otherwise out of range, the getter returns null and the setter
        /// does nothing, because the list indexer's exception is caught.
        /// </summary>
        public VIO Selected
        {
            get
            {
                try
                {
                    return vio[ _selected ];
                }
                catch ( Exception )
                {
                    return null;
                }
            }
            set
            {
                try
                {
                    vio[_selected] = value;
                }
                catch ( Exception )
                {   
                }

            }
        }

        public int SelectIndex
        {
            get
            {
                return _selected;
            }
            // Out-of-range values are ignored, so once set, the selection cannot return to -1
            // through this property.
            set
            {
                if ( value >= 0 && value < Size )
                {
                    _selected = value;
                }
            }
        }

        /// <summary>
        /// Setting Last replaces the list entry itself; while there is no last entry the value is
        /// dropped.
        /// </summary>
        public VIO Last
        {
            get
            {
                if (_Last >= 0)
                {
                    return vio[_Last];
                }
                return null;
            }
            set
            {
                if (_Last >= 0)
                {
                    vio[_Last] = value;
                }
            }

        }

        public int LastIndex
        {
            get
            {
                return _Last;
            }
        }
                   
        public string GetLastAddedName()
        {
            return LastAddedName;
        }

        /// <summary>
        /// Out-of-range indexes, including -1 from an unknown name in the string overload, give
        /// false; otherwise the entry's own SetActStatus decides.
        /// </summary>
        public bool SetActStatus(int index, bool value)
		{
            if (index < 0 || index >= vio.Count)
            {
                return false;
            }
            return vio[index].SetActStatus(value);
        }
		
		public bool SetActStatus(string str, bool value)
		{
			return SetActStatus(FindName(str), value);
		}
		
        public bool SetActValue(int index, double value)
        {
            if (index < 0 || index >= vio.Count)
            {
                return false;
            }
            return vio[index].SetActValue(value);
        }

        public bool SetActValue(string str, double value)
        {
            return SetActValue(FindName(str), value);
        }
		
		public double GetActValue(int index)
		{
            if (index < 0 || index >= vio.Count)
			{
                // double.MinValue marks an unknown name or an index past the end.
                return double.MinValue;
			}
            return vio[index]._ActValue;
		}
		
		public double GetActValue(string str)
		{
            return GetActValue(FindName(str));
		}
		
		/// <summary>
		/// Any non-zero actual value counts as on. Only the upper bound is checked here, so an
		/// unknown name (index -1) surfaces as the list indexer's ArgumentOutOfRangeException.
		/// </summary>
		public bool GetActStatus(int index)
		{
            if (index >= vio.Count)
            {
                throw new IndexOutOfRangeException();
            }
            if (vio[index]._ActValue == 0)
            {
                return false;
            }
            return true;
		}
		
		public bool GetActStatus(string str)
		{
            return GetActStatus(FindName(str));
		}
		
        public bool SetRequestStatus(int index, bool status)
        {
            if (index < 0 || index >= vio.Count)
            {
                return false;
            }
            return vio[index].SetReqStatus(status);
        }

        public bool SetRequestStatus(string str, bool status)
        {
            return SetRequestStatus(FindName(str), status);
        }

        /// <summary>
        /// A bad index gives false, the same as a request value of 0.
        /// </summary>
        public bool GetRequestStatus(int index)
        {
            if (index < 0 || index >= vio.Count)
            {
                return false;
            }
            if (vio[index]._ReqValue != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool GetRequestStatus(string str)
        {
            return GetRequestStatus(FindName(str));
        }

        public bool SetRequestValue(int index, double value)
        {
            if (index < 0 || index >= vio.Count)
            {
                return false;
            }
            // True means only that the index was valid; the entry's SetReqValue result is not
            // passed on.
            vio[index].SetReqValue(value);
            return true;
        }

        public bool SetRequestValue(string str, double value)
        {
            return SetRequestValue(FindName(str), value);
        }

        public double GetRequestValue(int index)
        {
            // Same bounds behaviour as GetActStatus: past the end throws IndexOutOfRangeException,
            // and -1 throws from the list indexer.
            if (index >= vio.Count)
            {
                throw new IndexOutOfRangeException();
            }
            return vio[index]._ReqValue;
        }

        public double GetRequestValue(string str)
        {
            return GetRequestValue(FindName(str));
        }



        /// <summary>
        /// This and the following event helpers return false instead of throwing when the index
        /// names no entry.
        /// </summary>
        public bool EventReqValueChangedAdd( int index, EventHandler sender )
        {
            try
            {
                vio[index].ReqValue_Send += new EventHandler( sender );
                return true;
            }
            catch ( Exception  )
            {
                return false;
            }
        }

        public bool EventReqValueChangedRemove( int index, EventHandler sender )
        {
            try
            {
                vio[index].ReqValue_Send -= sender;
                return true;
            }
            catch ( Exception  )
            {
                return false;
            }
        }

        public bool EventActValueChangedAdd( int index, EventHandler sender )
        {
            try
            {
                vio[index].ActValue_Changed += sender;
                return true;
            }
            catch ( Exception  )
            {
                return false;
            }
        }

        public bool EventActValueChangedRemove( int index, EventHandler sender )
        {
            try
            {
                vio[index].ActValue_Changed -= sender;
                return true;
            }
            catch ( Exception  )
            {
                return false;
            }
        }

        public bool EventSomethingChangedAdd ( int index, EventHandler sender )
        {
            try
            {
                vio[index].Something_Changed += new EventHandler( sender );
                return true;
            }
            catch ( Exception  )
            {
                return false;
            }
        }

        public bool EventSomethingChangedRemove ( int index, EventHandler sender )
        {
            try
            {
                vio[index].Something_Changed -= sender;
                return true;
            }
            catch ( Exception  )
            {
                return false;
            }
        }


    }

}
