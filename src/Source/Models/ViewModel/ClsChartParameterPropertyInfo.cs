using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;

namespace TelroVia.Source.Models.ViewModel
{
    /// <summary>
    /// Data manageed by protection relay properties
    /// </summary>
    public class ClsChartParameterPropertyInfo
    {
        /// <summary>
        /// Priority Degree of the display position
        /// </summary>
        public int Priority { get; set; }
        /// <summary>
        /// Property ID
        /// </summary>
        public E_CHART_PARAMETER_TYPES_ID ID { get; set; }
        /// <summary>
        /// Display type of the Control
        /// </summary>
        public E_CHART_PROPERTY_CONTROL_TYPE Type { get; set; }
        /// <summary>
        /// ID of Strings
        /// </summary>
        public string StringsID { get; set; }
        /// <summary>
        /// Property value
        /// </summary>
        public object Value { get; set; }
        /// <summary>
        /// Candidate property value
        /// </summary>
        /// <remarks>
        /// If there is a list of candidates, used to set the candidate here.
        /// </remarks>
        public virtual List<ClsChartCandidate> Candidates { get; set; }
        /// <summary>
        /// Minimum value of the property value
        /// </summary>
        public string MinValue { get; set; }
        /// <summary>
        /// Maximum value of the property value
        /// </summary>
        public string MaxValue { get; set; }
        /// <summary>
        /// Increment of the property value
        /// </summary>
        public string IncrementValue { get; set; }
        /// <summary>
        /// Display format of the property value
        /// </summary>
        public string DisplayFormat { get; set; }

        /// <summary>
        /// Get candidate values
        /// </summary>
        /// <returns>Candidate values</returns>
        public OrderedDictionary GetCandidateList()
        {
            // Keys are the candidate values and entries are their text; insertion order follows
            // the Candidates list.
            OrderedDictionary OutList = new OrderedDictionary();
            // A null list gives an empty dictionary rather than null.
            if (Candidates == null) { return OutList; }
            foreach (ClsChartCandidate item in Candidates)
            {
                // OrderedDictionary.Add throws ArgumentException on a duplicate key, so candidate
                // values must be unique, and a null Value also throws.
                OutList.Add(item.Value, item.Text);
            }
            return OutList;
        }
        /// <summary>
        /// Initializer
        /// </summary>
        public ClsChartParameterPropertyInfo()
        {
            // Defaults are empty strings and an invisible type, so a property that is never
            // configured is not shown.
            this.Priority = 0;
            this.ID = E_CHART_PARAMETER_TYPES_ID.E_NONE;
            this.StringsID = string.Empty;
            this.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_INVISIBLE;
            this.Value = string.Empty;
            // In subclasses that override Candidates without a setter, this assignment goes
            // through the base setter, which the override getter never reads.
            this.Candidates = new List<ClsChartCandidate>();
            this.MinValue = string.Empty;
            this.MaxValue = string.Empty;
            this.IncrementValue = string.Empty;
            this.DisplayFormat = string.Empty;
        }
        /// <summary>
        /// Initialize and update properties.
        /// </summary>
        /// <param name="targetProperty"></param>
        public virtual void LinkageUpdate(ClsChartParameterPropertyInfo targetProperty)
        {

        }

        /// <summary>
        /// Hides the control.
        /// </summary>
        public void SettingDisableControl()
        {
            // Hiding is done only through the type; the value and the candidates are kept.
            this.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_INVISIBLE;
        }
    }

    /// <summary>
    /// Data of AL chart properties
    /// </summary>
    public class ClsChartPropertyInfoAL : ClsChartParameterPropertyInfo
    {
        /// <summary>
        /// Initializer
        /// </summary>
        public ClsChartPropertyInfoAL()
        {
            this.ID = E_CHART_PARAMETER_TYPES_ID.E_AL;
            this.StringsID = "ID0101116";
            this.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_NEXT_PREVIEW;
            this.Value = string.Empty;
        }
    }
    /// <summary>
    /// Data of  chart properties color
    /// </summary>
    public class ClsChartPropertyInfoColor : ClsChartParameterPropertyInfo
    {
        /// <summary>
        /// Initializer
        /// </summary>
        public ClsChartPropertyInfoColor()
        {
            this.ID = E_CHART_PARAMETER_TYPES_ID.E_LINE_COLOR;
            this.StringsID = "ID0101103";
            this.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COLOREDITOR;
            this.Candidates = new List<ClsChartCandidate>();
            // Color properties hold a Color in the object Value instead of a string; an unset
            // color is Transparent.
            this.Value = Color.Transparent;
        }
    }
    /// <summary>
    /// Data of CT chart properties
    /// </summary>
    public class ClsChartPropertyInfoCT : ClsChartParameterPropertyInfo
    {
        /// <summary>
        /// Initializer
        /// </summary>
        public ClsChartPropertyInfoCT()
        {
            this.ID = E_CHART_PARAMETER_TYPES_ID.E_CT;
            this.StringsID = "ID0101130";
            this.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITHOUT_BUTTON;
            this.Value = string.Empty;
        }
    }
    /// <summary>
    /// Data of I2T chart properties
    /// </summary>
    public class ClsChartPropertyInfoI2T : ClsChartParameterPropertyInfo
    {
        /// <summary>
        /// Text value of the data  "ON".
        /// </summary>
        public const string C_PARAMETER_VALUE_I2TON = "1";
        /// <summary>
        /// Text value of the data "OFF".
        /// </summary>
        public const string C_PARAMETER_VALUE_I2TOFF = "0";

        /// <summary>
        /// Initializer
        /// </summary>
        public ClsChartPropertyInfoI2T()
        {
            this.ID = E_CHART_PARAMETER_TYPES_ID.E_I2T;
            this.StringsID = "ID0101122";
            this.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_STRINGSID_CANDIDATE;
            this.Value = string.Empty;
        }
    }
    /// <summary>
    /// Data of I6T chart properties
    /// </summary>
    public class ClsChartPropertyInfoI6T : ClsChartParameterPropertyInfo
    {
        /// <summary>
        /// Initializer
        /// </summary>
        public ClsChartPropertyInfoI6T()
        {
            this.ID = E_CHART_PARAMETER_TYPES_ID.E_I6T;
            this.StringsID = "ID0101117";
            this.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_STRINGSID_CANDIDATE;
            this.Value = string.Empty;
        }
    }
    /// <summary>
    /// Data of Ii chart properties
    /// </summary>
    public class ClsChartPropertyInfoIi : ClsChartParameterPropertyInfo
    {
        /// <summary>
        /// Value of target data InstMcr
        /// </summary>
        public string InstMcrValue { get; set; }
        /// <summary>
        /// Initializer
        /// </summary>
        public ClsChartPropertyInfoIi()
        {
            this.ID = E_CHART_PARAMETER_TYPES_ID.E_II;
            this.StringsID = "ID0101129";
            this.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_NEXT_PREVIEW;
            this.Value = string.Empty;
            this.InstMcrValue = string.Empty;
            // Both lists start empty so the Candidates getter never returns null.
            this.CandidatesINST = new List<ClsChartCandidate>();
            this.CandidatesMCR = new List<ClsChartCandidate>();
        }
        /// <summary>
        /// Candidate property value when Type="0"
        /// </summary>
        public List<ClsChartCandidate> CandidatesINST
        {
            get;
            set;
        }
        /// <summary>
        /// Candidate property value when Type="1"
        /// </summary>
        public List<ClsChartCandidate> CandidatesMCR
        {
            get;
            set;
        }
        /// <summary>
        /// Candidate property value
        /// </summary>
        public override List<ClsChartCandidate> Candidates
        {
            get
            {
                // Any InstMcr value other than the INST constant, including empty, selects the MCR
                // list.
                if (InstMcrValue.Equals(ClsChartPropertyInfoInstMcr.C_PARAMETER_VALUE_INST))
                {
                    return this.CandidatesINST;
                }
                else
                {
                    return this.CandidatesMCR;
                }
            }
        }
        /// <summary>
        /// Initialize and update properties.
        /// </summary>
        /// <param name="targetProperty">Target property class</param>
        public override void LinkageUpdate(ClsChartParameterPropertyInfo targetProperty)
        {
            // ii property is switched by changing the value of the instmcr
            if (targetProperty.ID == E_CHART_PARAMETER_TYPES_ID.E_INST_MCR)
            {
                // Assumes the InstMcr value is not null; a null here throws from ToString.
                string value = targetProperty.Value.ToString();
                this.InstMcrValue = value;
            }
        }
    }
    /// <summary>
    /// Data of IL chart properties
    /// </summary>
    public class ClsChartPropertyInfoIL : ClsChartParameterPropertyInfo
    {
        /// <summary>
        /// Initializer
        /// </summary>
        public ClsChartPropertyInfoIL()
        {
            this.ID = E_CHART_PARAMETER_TYPES_ID.E_IL;
            this.StringsID = "ID0101115";
            this.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_NEXT_PREVIEW;
            this.Value = string.Empty;
        }
    }
    /// <summary>
    /// Data of Instmcr chart properties
    /// </summary>
    public class ClsChartPropertyInfoInstMcr : ClsChartParameterPropertyInfo
    {
        /// <summary>
        /// Text value of the data "INSt".
        /// </summary>
        public const string C_PARAMETER_VALUE_INST = "0";
        /// <summary>
        /// Text value of the data "MCR".
        /// </summary>
        public const string C_PARAMETER_VALUE_MCR = "1";

        /// <summary>
        /// Initializer
        /// </summary>
        public ClsChartPropertyInfoInstMcr()
        {
            this.ID = E_CHART_PARAMETER_TYPES_ID.E_INST_MCR;
            this.StringsID = "ID0101126";
            this.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_STRINGSID_CANDIDATE;
            this.Value = string.Empty;
        }
    }
    /// <summary>
    /// Data of IR chart properties
    /// </summary>
    public class ClsChartPropertyInfoIr : ClsChartParameterPropertyInfo
    {
        /// <summary>
        /// Initializer
        /// </summary>
        public ClsChartPropertyInfoIr()
        {
            this.ID = E_CHART_PARAMETER_TYPES_ID.E_IR;
            this.StringsID = "ID0101113";
            this.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_NEXT_PREVIEW;
            this.Value = string.Empty;
        }
    }
    /// <summary>
    /// Data of IN chart properties for WM
    /// </summary>
    public class ClsChartPropertyInfoInForWM : ClsChartParameterPropertyInfo
    {
        /// <summary>
        /// Initializer
        /// </summary>
        public ClsChartPropertyInfoInForWM()
        {
            this.ID = E_CHART_PARAMETER_TYPES_ID.E_IN;
            // Shares its caption ID with the IR property, so both show the same caption.
            this.StringsID = "ID0101113";
            this.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE_WITH_NEXT_PREVIEW;
            this.Value = string.Empty;
        }
    }
    /// <summary>
    /// Data of ISD chart properties
    /// </summary>
    public class ClsChartPropertyInfoISD : ClsChartParameterPropertyInfo
    {
        /// <summary>
        /// Initializer
        /// </summary>
        public ClsChartPropertyInfoISD()
        {
            this.ID = E_CHART_PARAMETER_TYPES_ID.E_ISD;
            this.StringsID = "ID0101121";
            this.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_NEXT_PREVIEW;
            this.Value = string.Empty;
        }
    }
    /// <summary>
    /// Data of IU chart properties
    /// </summary>
    public class ClsChartPropertyInfoIu : ClsChartParameterPropertyInfo
    {
        /// <summary>
        /// Initializer
        /// </summary>
        public ClsChartPropertyInfoIu()
        {
            this.ID = E_CHART_PARAMETER_TYPES_ID.E_IU;
            this.StringsID = "ID0101114";
            this.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_NEXT_PREVIEW;
            this.Value = string.Empty;
        }
    }
}
