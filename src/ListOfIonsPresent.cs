/*
 * Declares the fields and constructor of a Windows Forms dialog, but none of its behaviour. Its
 * controls are many Label pairs (element and number) in two TableLayoutPanels, two
 * CheckedListBoxes inside a Panel, one TextBox, one ToolTip and five Buttons. It also holds public
 * collections of strings, bools and untyped objects that any code holding the instance can read or
 * change directly. The constructor only calls InitializeComponent, so every control field is null
 * until that call has assigned it. The Label alias makes every Label here the WinForms control, so
 * importing ZedGraph alongside System.Windows.Forms does not make the name ambiguous.
 */
#region USINGDIRECTIVES

using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using Microsoft.Win32;
#endregion


namespace SyroZo
{
    public partial class ListOfIonsPresent : Form
    {
        /// <summary>
        /// These four are ArrayLists, so they accept items of any type and every read needs a cast.
        /// A wrong cast fails only at run time, not at compile time.
        /// </summary>
        public ArrayList listOfIons_toselect = new ArrayList();
        public ArrayList listOfIons_toselectCharge = new ArrayList();
        public ArrayList listOfIons_elementsInvolved = new ArrayList();
        public ArrayList listOfIons_selected = new ArrayList();
        /// <summary>
        /// The three final string lists start empty and are separate objects. Nothing in their
        /// types keeps their counts or order aligned, so any code that reads them by a shared index
        /// must add to all three together.
        /// </summary>
        public List<string> finallistofions_selected = new List<string>();
        public List<string> finallistofions_charge = new List<string>();
        public List<string> finallistofions_category = new List<string>();
        /// <summary>
        /// These two lists start empty and are not filled by the constructor. Holding Label
        /// references in lists lets code reach them by index or with a loop instead of through the
        /// individually named fields below.
        /// </summary>
        public List<Label> listofElementLabels = new List<Label>();
        public List<Label> listofAtNumberLabels = new List<Label>();

        /// <summary>
        /// Holds 79 integers in ascending order from 1 to 98, with gaps (2, 10, 18 and 32 are among
        /// those left out). It is a public mutable List, so any code can add or remove entries, and
        /// a Contains check scans it linearly.
        /// </summary>
        public List<int> listofokAtomicNumbers = new List<int>{1, 3, 4, 5, 6, 7, 8, 9, 11, 12, 13, 14, 15, 16, 17, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 33, 34, 35, 37, 38, 39, 40, 42, 45, 46, 47, 48, 49, 50, 51, 52, 53, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64, 65, 66, 67, 68, 69, 70, 71, 72, 74, 79, 80, 81, 82, 83, 89, 90, 91, 92, 93, 94, 95, 96, 97, 98};
        /// <summary>
        /// These bool and string lists are public, start empty and are separate instances. The type
        /// system ties none of them to the ion lists above, so matching counts hold only if every
        /// writer keeps them in step.
        /// </summary>
        public List<bool> listOfIons_asSolidsSelected = new List<bool>();
        public List<bool> listOfIons_asGasesSelected = new List<bool>();
        /// <summary>
        /// The two "notfound" lists hold strings while their neighbours hold bools, so they cannot
        /// be read by the same index as the bool lists unless writers keep them in step.
        /// </summary>
        public List<string> listOfIons_asGasesSelectednotfound = new List<string>();
        public List<bool> listOfIons_asRedoxSelected = new List<bool>();
        public List<string> listOfIons_asRedoxSelectednotfound = new List<string>();
        /// <summary>
        /// The four element bool lists start empty, like the ion lists, and nothing but their
        /// writers keeps them the same length.
        /// </summary>
        public List<bool> listOfElementsInvolved = new List<bool>();
        public List<bool> listOfElements_asSolidsInvolved = new List<bool>();
        public List<bool> listOfElements_asGasesInvolved = new List<bool>();
        public List<bool> listOfElements_asRedoxInvolved = new List<bool>();
        /// <summary>
        /// Stays null until some code assigns it, so a comparison against a new value must allow
        /// for null on first use.
        /// </summary>
        public string elementIDold;

        //Indicating loading to avoid calls when filling the checkboxes and organics
        public bool loadingBoxes;

        /// <summary>
        /// The static field is shared by every instance of the form and is set to false only once,
        /// when the type is initialised. Creating a new dialog does not reset it, so a true value
        /// carries over to later instances until code sets it back explicitly.
        /// </summary>
        public static bool otheritemsadded_done = false;

        /// <summary>
        /// Container field of the usual designer pattern, null unless assigned; disposal code must
        /// check it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// First of the designer control fields. Like the others they are private and null until
        /// InitializeComponent runs, so none may be used before the constructor finishes.
        /// </summary>
        private TableLayoutPanel PeriodicTable;
        private Label Element_3;
        private Label atomicNum_3;
        private Label atomicNum_1;
        private Label Element_1;
        private Label Element_4;
        private Label Element_11;
        private Label Element_19;
        private Label Element_37;
        private Label Element_55;
        private Label Element_87;
        private Label atomicNum_11;
        private Label atomicNum_19;
        private Label atomicNum_37;
        private Label atomicNum_55;
        private Label atomicNum_87;
        private Label Element_12;
        private Label Element_20;
        private Label Element_38;
        private Label Element_56;
        private Label Element_88;
        private Label atomicNum_12;
        private Label atomicNum_4;
        private Label atomicNum_20;
        private Label atomicNum_38;
        private Label atomicNum_56;
        private Label atomicNum_88;
        private Label Element_21;
        private Label Element_39;
        private Label Element_57;
        private Label Element_89;
        private Label Element_22;
        private Label Element_40;
        private Label Element_72;
        private Label Element_104;
        private Label Element_23;
        private Label Element_41;
        private Label Element_73;
        private Label Element_105;
        private Label Element_24;
        private Label Element_42;
        private Label Element_74;
        private Label Element_106;
        private Label Element_25;
        private Label Element_43;
        private Label Element_75;
        private Label Element_107;
        private Label Element_26;
        private Label Element_44;
        private Label Element_76;
        private Label Element_108;
        private Label Element_27;
        private Label Element_45;
        private Label Element_77;
        private Label Element_109;
        private Label Element_28;
        private Label Element_78;
        private Label Element_110;
        private Label Element_29;
        private Label Element_46;
        private Label Element_47;
        private Label Element_79;
        private Label Element_111;
        private Label Element_30;
        private Label Element_48;
        private Label Element_80;
        private Label Element_112;
        private Label Element_31;
        private Label Element_49;
        private Label Element_81;
        private Label Element_113;
        private Label Element_32;
        private Label Element_33;
        private Label Element_34;
        private Label Element_35;
        private Label Element_36;
        private Label Element_50;
        private Label Element_82;
        private Label Element_114;
        private Label Element_51;
        private Label Element_83;
        private Label Element_115;
        private Label Element_52;
        private Label Element_84;
        private Label Element_116;
        private Label Element_53;
        private Label Element_85;
        private Label Element_117;
        private Label Element_54;
        private Label Element_86;
        private Label Element_118;
        private Label Element_18;
        private Label Element_10;
        private Label Element_2;
        private Label Element_9;
        private Label Element_8;
        private Label Element_7;
        private Label Element_6;
        private Label Element_5;
        private Label Element_13;
        private Label Element_14;
        private Label Element_15;
        private Label Element_16;
        private Label Element_17;
        private Label atomicNum_21;
        private Label atomicNum_22;
        private Label atomicNum_23;
        private Label atomicNum_24;
        private Label atomicNum_25;
        private Label atomicNum_26;
        private Label atomicNum_27;
        private Label atomicNum_28;
        private Label atomicNum_29;
        private Label atomicNum_30;
        private Label atomicNum_31;
        private Label atomicNum_32;
        private Label atomicNum_33;
        private Label atomicNum_5;
        private Label atomicNum_13;
        private Label atomicNum_6;
        private Label atomicNum_14;
        private Label atomicNum_7;
        private Label atomicNum_8;
        private Label atomicNum_15;
        private Label atomicNum_9;
        private Label atomicNum_2;
        private Label atomicNum_10;
        private Label atomicNum_16;
        private Label atomicNum_17;
        private Label atomicNum_18;
        private Label atomicNum_34;
        private Label atomicNum_35;
        private Label atomicNum_36;
        private Label atomicNum_39;
        private Label atomicNum_40;
        private Label atomicNum_41;
        private Label atomicNum_42;
        private Label atomicNum_43;
        private Label atomicNum_44;
        private Label atomicNum_45;
        private Label atomicNum_46;
        private Label atomicNum_47;
        private Label atomicNum_48;
        private Label atomicNum_49;
        private Label atomicNum_50;
        private Label atomicNum_51;
        private Label atomicNum_52;
        private Label atomicNum_53;
        private Label atomicNum_54;
        private Label atomicNum_86;
        private Label atomicNum_118;
        private Label atomicNum_85;
        private Label atomicNum_84;
        private Label atomicNum_83;
        private Label atomicNum_117;
        private Label atomicNum_116;
        private Label atomicNum_115;
        private Label atomicNum_82;
        private Label atomicNum_114;
        private Label atomicNum_81;
        private Label atomicNum_113;
        private Label atomicNum_80;
        private Label atomicNum_112;
        private Label atomicNum_79;
        private Label atomicNum_111;
        private Label atomicNum_78;
        private Label atomicNum_110;
        private Label atomicNum_77;
        private Label atomicNum_76;
        private Label atomicNum_75;
        private Label atomicNum_74;
        private Label atomicNum_106;
        private Label atomicNum_107;
        private Label atomicNum_108;
        private Label atomicNum_109;
        private Label atomicNum_89;
        private Label atomicNum_57;
        private Label atomicNum_72;
        private Label atomicNum_73;
        private Label atomicNum_104;
        private Label atomicNum_105;
        private TableLayoutPanel tableLayoutPanel1;
        private Label Element_103;
        private Label Element_102;
        private Label Element_101;
        private Label Element_100;
        private Label Element_99;
        private Label Element_98;
        private Label Element_97;
        private Label Element_96;
        private Label Element_95;
        private Label Element_94;
        private Label atomicNum_71;
        private Label atomicNum_70;
        private Label atomicNum_69;
        private Label atomicNum_68;
        private Label atomicNum_67;
        private Label atomicNum_66;
        private Label atomicNum_65;
        private Label atomicNum_64;
        private Label atomicNum_63;
        private Label atomicNum_62;
        private Label atomicNum_61;
        private Label atomicNum_60;
        private Label atomicNum_59;
        private Label atomicNum_58;
        private Label Element_65;
        private Label Element_64;
        private Label Element_61;
        private Label Element_60;
        private Label Element_59;
        private Label Element_58;
        private Label Element_62;
        private Label Element_63;
        private Label Element_66;
        private Label Element_67;
        private Label Element_68;
        private Label Element_69;
        private Label Element_70;
        private Label Element_71;
        private Label Element_90;
        private Label Element_91;
        private Label Element_92;
        private Label Element_93;
        private Label atomicNum_90;
        private Label atomicNum_91;
        private Label atomicNum_92;
        private Label atomicNum_93;
        private Label atomicNum_94;
        private Label atomicNum_95;
        private Label atomicNum_96;
        private Label atomicNum_97;
        private Label atomicNum_98;
        private Label atomicNum_99;
        private Label atomicNum_100;
        private Label atomicNum_101;
        private Label atomicNum_102;
        private Label atomicNum_103;
        /// <summary>
        /// Two CheckedListBoxes, one named for cations and one for anions. Checking items raises
        /// events while they are being filled, which is what the loadingBoxes flag above exists to
        /// suppress.
        /// </summary>
        private CheckedListBox ckdListBoxCationsSelected;
        private CheckedListBox ckdListBoxAnionsSelected;
        /// <summary>
        /// Free-text entry paired with btnEnterIonsSelected. The text box itself does not validate
        /// what is typed.
        /// </summary>
        private TextBox textBoxIonsSelected;
        private Button btnEnterIonsSelected;
        private Label nameOfElement;
        private Button btnDone;
        private Button btnCancel;
        /// <summary>
        /// A single ToolTip component can serve many controls, each with its own text, so this
        /// field need not be tied to one label or button.
        /// </summary>
        private ToolTip toolTip30Seconds;
        private Button btnOther;
        private Button btnOrganics;
        /// <summary>
        /// Panel holding the two CheckedListBoxes; moving or hiding it moves or hides both
        /// together.
        /// </summary>
        private Panel panelchdlistboxesofIons;

        public ListOfIonsPresent()
        {
            // InitializeComponent must stay the first step. Any code placed before it would see
            // every control field still null and throw on access.
            InitializeComponent();
        }
    }
}
