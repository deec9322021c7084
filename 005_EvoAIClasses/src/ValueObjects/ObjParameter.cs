/*
 * Holds one strategy input as text: its current value, plus start, step and stop for optimisation.
 * Each text setter normalises by type. For INT, a text that IsNumber rejects becomes "0". For
 * DECIMAL, a text that IsDecimalNumber accepts is kept, one that only IsNumber accepts gets ".0"
 * appended, and anything else becomes "0.0". For INT and DECIMAL, an empty string is ignored and
 * the old text stays; other types are stored as given. type must be set before the texts, because
 * texts assigned earlier are stored raw until Validate runs.
 */
using EvoAI.Classes.Contants;
using EvoAI.Classes.Utils;
using System.Collections.Generic;

namespace EvoAI.Classes.ValueObjects
{
    public class ObjParameter
    {
        private double _dValue = 0;
        private bool _optimise = false;
        private string _key;
        private string _value;
        private string _type;
        private string _start;
        private string _step;
        private string _stop;

        /// <summary>
        /// Stores the double and passes its ToString text through value, so the type rules apply.
        /// Setting value directly does not update dValue, so the two can differ.
        /// </summary>
        public double dValue
        {
            get { return _dValue; }
            set
            {
                _dValue = value;
                this.value = _dValue.ToString();
            }
        }
        public bool optimise
        {
            get { return _optimise; }
            set { _optimise = value; }
        }
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }
        public string value
        {
            get { return _value; }
            set {
                // For example, if IsNumber accepts "5" and IsDecimalNumber does not, a DECIMAL
                // parameter stores "5.0".
                if (type == ParameterTypes.INT)
                {
                    if (value != "")
                    {
                        if (GeneralUtils.IsNumber(value)) _value = value;
                        else _value = "0";
                    }
                }
                else if (type == ParameterTypes.DECIMAL)
                {
                    if (value != "")
                    {
                        if (GeneralUtils.IsDecimalNumber(value)) _value = value;
                        else if (GeneralUtils.IsNumber(value)) _value = value + ".0";
                        else _value = "0.0";
                    }
                }
                else
                {
                    _value = value;
                }
            }
        }
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string start
        {
            get { return _start; }
            set {
                if (type == ParameterTypes.INT)
                {
                    if (value != "")
                    {
                        if (GeneralUtils.IsNumber(value)) _start = value;
                        else _start = "0";
                    }
                }
                else if (type == ParameterTypes.DECIMAL)
                {
                    if (value != "")
                    {
                        if (GeneralUtils.IsDecimalNumber(value)) _start = value;
                        else if (GeneralUtils.IsNumber(value)) _start = value + ".0";
                        else _start = "0.0";
                    }
                }
                else
                {
                    _start = value;
                }
            }
        }
        /// <summary>
        /// start, step and stop follow exactly the same rules as value.
        /// </summary>
        public string step
        {
            get { return _step; }
            set { 
                if (type == ParameterTypes.INT)
                {
                    if (value != "")
                    {
                        if (GeneralUtils.IsNumber(value)) _step = value;
                        else _step = "0";
                    }
                }
                else if (type == ParameterTypes.DECIMAL)
                {
                    if (value != "")
                    {
                        if (GeneralUtils.IsDecimalNumber(value)) _step = value;
                        else if (GeneralUtils.IsNumber(value)) _step = value + ".0";
                        else _step = "0.0";
                    }
                }
                else
                {
                    _step = value;
                }
            }
        }
        public string stop
        {
            get { return _stop; }
            set {
                if (type == ParameterTypes.INT)
                {
                    if (value != "")
                    {
                        if (GeneralUtils.IsNumber(value)) _stop = value;
                        else _stop = "0";
                    }
                }
                else if (type == ParameterTypes.DECIMAL)
                {
                    if (value != "")
                    {
                        if (GeneralUtils.IsDecimalNumber(value)) _stop = value;
                        else if (GeneralUtils.IsNumber(value)) _stop = value + ".0";
                        else _stop = "0.0";
                    }
                }
                else
                {
                    _stop = value;
                }
            }
        }

        /// <summary>
        /// Rechecks the stored texts and resets any invalid one to "0" or "0.0", which catches
        /// texts stored raw before type was set. Other types are left alone.
        /// </summary>
        public void Validate() {
            if (type == ParameterTypes.DECIMAL)
            {
                if (!GeneralUtils.IsDecimalNumber(this.value)) this.value = "0.0";
                if (!GeneralUtils.IsDecimalNumber(this.start)) this.start = "0.0";
                if (!GeneralUtils.IsDecimalNumber(this.step)) this.step = "0.0";
                if (!GeneralUtils.IsDecimalNumber(this.stop)) this.stop = "0.0";
            }
            else if (type == ParameterTypes.INT)
            {
                if (!GeneralUtils.IsNumber(this.value)) this.value = "0";
                if (!GeneralUtils.IsNumber(this.start)) this.start = "0";
                if (!GeneralUtils.IsNumber(this.step)) this.step = "0";
                if (!GeneralUtils.IsNumber(this.stop)) this.stop = "0";
            }
        }
        /// <summary>
        /// Copies key, value, start, step, stop, type and optimise. The copy's type is unset when the
        /// texts are assigned, so they are stored exactly as read.
        /// </summary>
        public ObjParameter Clone()
        {
            ObjParameter parameter = new ObjParameter();
            parameter.key = key;
            parameter.value = value;
            parameter.start = start;
            parameter.step = step;
            parameter.stop = stop;
            parameter.type = type;
            parameter.optimise = optimise;

            return parameter;
        }
        /// <summary>
        /// Returns the first entry whose key equals the given one (ordinal, case-sensitive string
        /// equality), or null.
        /// </summary>
        public static ObjParameter GetFromKey(List<ObjParameter> list, string key){
            for (int i = 0; i < list.Count; i++) {
                if (list[i].key == key) return list[i];
            }
            return null;
        }
        /// <summary>
        /// Returns the keys in list order, keeping duplicates and null keys.
        /// </summary>
        public static List<string> GetKeyList(List<ObjParameter> list)
        {
            List<string> keys = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                keys.Add(list[i].key);
            }
            return keys;
        }
    }
}
