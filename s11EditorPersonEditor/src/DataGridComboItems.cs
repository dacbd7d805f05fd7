/*
 * Supplies the choice lists for the editor's combo cells and a cell that translates between them.
 * Each table class builds a two-column DataTable, Display text and a ushort Value, and fills it in
 * its constructor. DataGridComboCell searches the rows of its DataSource to turn a stored Value
 * into its Display text for showing, to turn chosen Display text back into a Value for storing,
 * and to pick the drop-down's starting index. Lookups compare with object.Equals, so the cell's
 * stored value must be a boxed ushort to match a row.
 */
using s11Editor.PersonEditor.Properties;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace s11Editor.PersonEditor
{
    //------------------
    //性別
    //------------------
    public class DataGridComboSex : System.Data.DataTable
    {
        /// <summary>
        /// Each filled table here numbers its rows from 0 without gaps, so a row's position equals
        /// its code. Rows.Add converts the int literals to the column's ushort type.
        /// </summary>
        public DataGridComboSex()
        {
            Columns.Add("Display", typeof(string));
            Columns.Add("Value", typeof(ushort));
            Rows.Add(Resources.Male, 0);
            Rows.Add(Resources.Female, 1);        
        }
    }
    //------------------
    //死亡原因
    //------------------
    public class DataGridComboDeathCause : System.Data.DataTable
    {
        public DataGridComboDeathCause()
        {
            Columns.Add("Display", typeof(string));
            Columns.Add("Value", typeof(ushort));
            Rows.Add(Resources.NaturalDeath, 0);
            Rows.Add(Resources.AccidentDeath, 1);       
        }
    }
    //------------------
    //衣装適正
    //------------------
    public class DataGridComboAdequate : System.Data.DataTable
    {
        /// <summary>
        /// The letters are fixed strings, not resources. From code 4 on, each step adds ten percent
        /// to S, so code 7 shows S+40% and code 13, the last, shows S+100%.
        /// </summary>
        public DataGridComboAdequate()
        {
            Columns.Add("Display", typeof(string));
            Columns.Add("Value", typeof(ushort));
            Rows.Add("C", 0);
            Rows.Add("B", 1);
            Rows.Add("A", 2);
            Rows.Add("S", 3);
            Rows.Add("S+10%", 4);
            Rows.Add("S+20%", 5);
            Rows.Add("S+30%", 6);
            Rows.Add("S+40%", 7);
            Rows.Add("S+50%", 8);
            Rows.Add("S+60%", 9);
            Rows.Add("S+70%", 10);
            Rows.Add("S+80%", 11);
            Rows.Add("S+90%", 12);
            Rows.Add("S+100%", 13);          
        }
    }
    //------------------
    //成長傾向
    //------------------
    public class DataGridComboGrow : System.Data.DataTable
    {
        /// <summary>
        /// Codes follow the order listed here, not the pattern of the names: HoldLong is 0 and
        /// HoldShort is 1, but EarlyShort 2 comes before EarlyLong 3 and SlowLong 6 before
        /// SlowShort 7.
        /// </summary>
        public DataGridComboGrow()
        {
            Columns.Add("Display", typeof(string));
            Columns.Add("Value", typeof(ushort));
            Rows.Add(Resources.HoldLong, 0);
            Rows.Add(Resources.HoldShort, 1);
            Rows.Add(Resources.EarlyShort, 2);
            Rows.Add(Resources.EarlyLong, 3);
            Rows.Add(Resources.NormalShort, 4);
            Rows.Add(Resources.NormalLong, 5);
            Rows.Add(Resources.SlowLong, 6);
            Rows.Add(Resources.SlowShort, 7);
            Rows.Add(Resources.EyeOpening, 8);           
        }
    }
    //------------------
    //個人単語戦
    //------------------
    public class DataGridComboWordWar : System.Data.DataTable
    {
        public DataGridComboWordWar()
        {
            Columns.Add("Display", typeof(string));
            Columns.Add("Value", typeof(ushort));
            Rows.Add(Resources.History, 0);
            Rows.Add(Resources.Tao, 1);
            Rows.Add(Resources.Season, 2);    
        }
    }
    //------------------
    //武将縛り
    //------------------
    public class DataGridComboBonds : System.Data.DataTable
    {
        /// <summary>
        /// Uses the same Unvalued, Normal and Value texts as DataGridComboKan and
        /// DataGridComboLocal, but with its own codes 1, 2 and 3, after Ignore at 0.
        /// </summary>
        public DataGridComboBonds()
        {
            Columns.Add("Display", typeof(string));
            Columns.Add("Value", typeof(ushort));
            Rows.Add(Resources.Ignore, 0);
            Rows.Add(Resources.Unvalued, 1);
            Rows.Add(Resources.Normal, 2);
            Rows.Add(Resources.Value, 3);
            Rows.Add(Resources.Faithful, 4);              
        }
    }
    //------------------
    //野望
    //------------------
    public class DataGridComboAmbition : System.Data.DataTable
    {
        public DataGridComboAmbition()
        {
            Columns.Add("Display", typeof(string));
            Columns.Add("Value", typeof(ushort));
            Rows.Add(Resources.Low, 0);
            Rows.Add(Resources.Lower, 1);
            Rows.Add(Resources.Normal, 2);
            Rows.Add(Resources.Higher, 3);
            Rows.Add(Resources.High, 4);           
        }
    }
    //------------------
    //雇用条件
    //------------------
    public class DataGridComboEmploy : System.Data.DataTable
    {
        public DataGridComboEmploy()
        {
            Columns.Add("Display", typeof(string));
            Columns.Add("Value", typeof(ushort));
            Rows.Add(Resources.Talent, 0);
            Rows.Add(Resources.Performance, 1);
            Rows.Add(Resources.Credit, 2);
            Rows.Add(Resources.Bonds, 3);
            Rows.Add(Resources.Arbitrarily, 4);               
        }
    }
    //------------------
    //性質
    //------------------
    public class DataGridComboCharacter : System.Data.DataTable
    {
        public DataGridComboCharacter()
        {
            Columns.Add("Display", typeof(string));
            Columns.Add("Value", typeof(ushort));
            Rows.Add(Resources.Timidity, 0);
            Rows.Add(Resources.Calm, 1);
            Rows.Add(Resources.Valor, 2);
            Rows.Add(Resources.Rusher, 3);           
        }
    }
    //------------------
    //声質
    //------------------
    public class DataGridComboVoice : System.Data.DataTable
    {
        /// <summary>
        /// Eight entries with codes 0 to 7: the M- and F-prefixed texts take 0 to 5, then Ryofu and
        /// Komei take 6 and 7.
        /// </summary>
        public DataGridComboVoice()
        {
            Columns.Add("Display", typeof(string));
            Columns.Add("Value", typeof(ushort));
            Rows.Add(Resources.MTimidity, 0);
            Rows.Add(Resources.MCalm, 1);
            Rows.Add(Resources.MValor, 2);
            Rows.Add(Resources.MRusher, 3);
            Rows.Add(Resources.FClaim, 4);
            Rows.Add(Resources.FValor, 5);
            Rows.Add(Resources.Ryofu, 6);
            Rows.Add(Resources.Komei, 7);             
        }
    }
    //------------------
    //口調
    //------------------
    public class DataGridComboTone : System.Data.DataTable
    {
        /// <summary>
        /// The longest list, with sixteen entries and codes 0 to 15. The F-prefixed texts take 0 to
        /// 4, and the M-prefixed ones are interleaved with Tyouhi at 5 and Kannu at 7.
        /// </summary>
        public DataGridComboTone()
        {
            Columns.Add("Display", typeof(string));
            Columns.Add("Value", typeof(ushort));
            Rows.Add(Resources.FWild, 0);
            Rows.Add(Resources.FAllogant, 1);
            Rows.Add(Resources.FSoftly, 2);
            Rows.Add(Resources.FRegal, 3);
            Rows.Add(Resources.FNormal, 4);
            Rows.Add(Resources.Tyouhi, 5);
            Rows.Add(Resources.MWild, 6);
            Rows.Add(Resources.Kannu, 7);
            Rows.Add(Resources.MOpen, 8);
            Rows.Add(Resources.MRegal, 9);
            Rows.Add(Resources.MAllogant, 10);
            Rows.Add(Resources.MViolence, 11);
            Rows.Add(Resources.MHumbly, 12);
            Rows.Add(Resources.MGraciousness, 13);
            Rows.Add(Resources.MSoftly, 14);
            Rows.Add(Resources.MNormal, 15);                    
        }
    }
    //------------------
    //丸の勘
    //------------------
    public class DataGridComboKan : System.Data.DataTable
    {
        /// <summary>
        /// Unvalued is 0, Normal 1 and Value 2. DataGridComboLocal lists the same three texts in
        /// reverse, so a given text has a different code in each table.
        /// </summary>
        public DataGridComboKan()
        {
            Columns.Add("Display", typeof(string));
            Columns.Add("Value", typeof(ushort));
            Rows.Add(Resources.Unvalued, 0);
            Rows.Add(Resources.Normal, 1);
            Rows.Add(Resources.Value, 2);             
        }
    }
    //------------------
    //戦争思考
    //------------------
    public class DataGridComboWar : System.Data.DataTable
    {
        public DataGridComboWar()
        {
            Columns.Add("Display", typeof(string));
            Columns.Add("Value", typeof(ushort));
            Rows.Add(Resources.WholeDomination, 0);
            Rows.Add(Resources.LocalDomination, 1);
            Rows.Add(Resources.StateDomination, 2);
            Rows.Add(Resources.Keep, 3);             
        }
    }
    //------------------
    //局面把握力
    //------------------
    public class DataGridComboLocal : System.Data.DataTable
    {
        /// <summary>
        /// The reverse of DataGridComboKan: Value is 0 and Unvalued is 2, with Normal at 1 in both.
        /// </summary>
        public DataGridComboLocal()
        {
            Columns.Add("Display", typeof(string));
            Columns.Add("Value", typeof(ushort));
            Rows.Add(Resources.Value, 0);
            Rows.Add(Resources.Normal, 1);
            Rows.Add(Resources.Unvalued, 2);            
        }
    }
    /// <summary>
    /// Has only the Display and Value columns and no rows, so its user must add entries whose codes
    /// fit in a ushort.
    /// </summary>
    public class DataGridComboBase : System.Data.DataTable
    {
        public DataGridComboBase()
        {
            Columns.Add("Display", typeof(string));
            Columns.Add("Value", typeof(ushort));
        }
    }
    //------------------
    //コンボボックスのセル
    //------------------
    /// <summary>
    /// A combo cell that looks its code up in the table it is bound to: it shows the Display of its code, its
    /// drop-down starts at that entry, and the Value of the entry chosen is stored. .NET's own cell does this
    /// through DisplayMember and ValueMember; Mono's shows and stores the text. A code that is not in the table
    /// shows as it is, and text that is not in it leaves the code as it is.
    /// </summary>
    public class DataGridComboCell : DataGridViewComboBoxCell
    {
        /// <summary>
        /// Walks the DataSource in order and returns the position of the first row whose named
        /// column equals value, or -1 when no row matches or the list is empty. DataSource must be
        /// an IList of DataRowView entries, such as a table's DefaultView; a DataTable itself is
        /// not an IList. Equals compares type as well as number, so an int 1 does not match the
        /// ushort 1 stored in a row.
        /// </summary>
        private int IndexOf(string member, object value)
        {
            IList rows = (IList)DataSource;
            for (int i = 0; i < rows.Count; i++)
            {
                if (Equals(((DataRowView)rows[i])[member], value))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Maps a stored code to its text: with DataGridComboSex rows bound, a ushort 1 finds row 1
        /// and shows the Female resource text. A value with no matching row, such as null or an
        /// int, goes to the base formatting instead.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            int i = IndexOf(ValueMember, value);
            return i < 0 ? base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context) : ((DataRowView)((IList)DataSource)[i])[DisplayMember];
        }

        /// <summary>
        /// Maps edited text back to its code by searching the Display column. Text that matches no
        /// row returns the cell's current Value, so unknown input keeps the stored code and the
        /// text is never stored.
        /// </summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            int i = IndexOf(DisplayMember, formattedValue);
            return i < 0 ? Value : ((DataRowView)((IList)DataSource)[i])[ValueMember];
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The drop-down index is set after this base call prepares the editing combo box, so
            // it starts at the row whose Display equals the cell's current text. An IndexOf result
            // of -1 leaves no entry selected.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ((ComboBox)DataGridView.EditingControl).SelectedIndex = IndexOf(DisplayMember, initialFormattedValue);
        }
    }
}
