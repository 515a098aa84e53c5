namespace SyroZo
{
    partial class ListOfIonsPresent
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PeriodicTable = new System.Windows.Forms.TableLayoutPanel();
            this.atomicNum_3 = new System.Windows.Forms.Label();
            this.Element_3 = new System.Windows.Forms.Label();
            this.atomicNum_1 = new System.Windows.Forms.Label();
            this.Element_1 = new System.Windows.Forms.Label();
            this.Element_4 = new System.Windows.Forms.Label();
            this.Element_11 = new System.Windows.Forms.Label();
            this.Element_19 = new System.Windows.Forms.Label();
            this.Element_37 = new System.Windows.Forms.Label();
            this.Element_55 = new System.Windows.Forms.Label();
            this.Element_87 = new System.Windows.Forms.Label();
            this.atomicNum_11 = new System.Windows.Forms.Label();
            this.atomicNum_19 = new System.Windows.Forms.Label();
            this.atomicNum_37 = new System.Windows.Forms.Label();
            this.atomicNum_55 = new System.Windows.Forms.Label();
            this.atomicNum_87 = new System.Windows.Forms.Label();
            this.Element_12 = new System.Windows.Forms.Label();
            this.Element_20 = new System.Windows.Forms.Label();
            this.Element_38 = new System.Windows.Forms.Label();
            this.Element_56 = new System.Windows.Forms.Label();
            this.Element_88 = new System.Windows.Forms.Label();
            this.atomicNum_12 = new System.Windows.Forms.Label();
            this.atomicNum_4 = new System.Windows.Forms.Label();
            this.atomicNum_20 = new System.Windows.Forms.Label();
            this.atomicNum_38 = new System.Windows.Forms.Label();
            this.atomicNum_56 = new System.Windows.Forms.Label();
            this.atomicNum_88 = new System.Windows.Forms.Label();
            this.Element_21 = new System.Windows.Forms.Label();
            this.Element_39 = new System.Windows.Forms.Label();
            this.Element_57 = new System.Windows.Forms.Label();
            this.Element_89 = new System.Windows.Forms.Label();
            this.Element_22 = new System.Windows.Forms.Label();
            this.Element_40 = new System.Windows.Forms.Label();
            this.Element_72 = new System.Windows.Forms.Label();
            this.Element_104 = new System.Windows.Forms.Label();
            this.Element_23 = new System.Windows.Forms.Label();
            this.Element_41 = new System.Windows.Forms.Label();
            this.Element_73 = new System.Windows.Forms.Label();
            this.Element_105 = new System.Windows.Forms.Label();
            this.Element_24 = new System.Windows.Forms.Label();
            this.Element_42 = new System.Windows.Forms.Label();
            this.Element_74 = new System.Windows.Forms.Label();
            this.Element_106 = new System.Windows.Forms.Label();
            this.Element_25 = new System.Windows.Forms.Label();
            this.Element_43 = new System.Windows.Forms.Label();
            this.Element_75 = new System.Windows.Forms.Label();
            this.Element_107 = new System.Windows.Forms.Label();
            this.Element_26 = new System.Windows.Forms.Label();
            this.Element_44 = new System.Windows.Forms.Label();
            this.Element_76 = new System.Windows.Forms.Label();
            this.Element_108 = new System.Windows.Forms.Label();
            this.Element_27 = new System.Windows.Forms.Label();
            this.Element_45 = new System.Windows.Forms.Label();
            this.Element_77 = new System.Windows.Forms.Label();
            this.Element_109 = new System.Windows.Forms.Label();
            this.Element_28 = new System.Windows.Forms.Label();
            this.Element_78 = new System.Windows.Forms.Label();
            this.Element_110 = new System.Windows.Forms.Label();
            this.Element_29 = new System.Windows.Forms.Label();
            this.Element_46 = new System.Windows.Forms.Label();
            this.Element_47 = new System.Windows.Forms.Label();
            this.Element_79 = new System.Windows.Forms.Label();
            this.Element_111 = new System.Windows.Forms.Label();
            this.Element_30 = new System.Windows.Forms.Label();
            this.Element_48 = new System.Windows.Forms.Label();
            this.Element_80 = new System.Windows.Forms.Label();
            this.Element_112 = new System.Windows.Forms.Label();
            this.Element_31 = new System.Windows.Forms.Label();
            this.Element_49 = new System.Windows.Forms.Label();
            this.Element_81 = new System.Windows.Forms.Label();
            this.Element_113 = new System.Windows.Forms.Label();
            this.Element_32 = new System.Windows.Forms.Label();
            this.Element_33 = new System.Windows.Forms.Label();
            this.Element_34 = new System.Windows.Forms.Label();
            this.Element_35 = new System.Windows.Forms.Label();
            this.Element_36 = new System.Windows.Forms.Label();
            this.Element_50 = new System.Windows.Forms.Label();
            this.Element_82 = new System.Windows.Forms.Label();
            this.Element_114 = new System.Windows.Forms.Label();
            this.Element_51 = new System.Windows.Forms.Label();
            this.Element_83 = new System.Windows.Forms.Label();
            this.Element_115 = new System.Windows.Forms.Label();
            this.Element_52 = new System.Windows.Forms.Label();
            this.Element_84 = new System.Windows.Forms.Label();
            this.Element_116 = new System.Windows.Forms.Label();
            this.Element_53 = new System.Windows.Forms.Label();
            this.Element_85 = new System.Windows.Forms.Label();
            this.Element_117 = new System.Windows.Forms.Label();
            this.Element_54 = new System.Windows.Forms.Label();
            this.Element_86 = new System.Windows.Forms.Label();
            this.Element_118 = new System.Windows.Forms.Label();
            this.Element_18 = new System.Windows.Forms.Label();
            this.Element_10 = new System.Windows.Forms.Label();
            this.Element_2 = new System.Windows.Forms.Label();
            this.Element_9 = new System.Windows.Forms.Label();
            this.Element_8 = new System.Windows.Forms.Label();
            this.Element_7 = new System.Windows.Forms.Label();
            this.Element_6 = new System.Windows.Forms.Label();
            this.Element_5 = new System.Windows.Forms.Label();
            this.Element_13 = new System.Windows.Forms.Label();
            this.Element_14 = new System.Windows.Forms.Label();
            this.Element_15 = new System.Windows.Forms.Label();
            this.Element_16 = new System.Windows.Forms.Label();
            this.Element_17 = new System.Windows.Forms.Label();
            this.atomicNum_21 = new System.Windows.Forms.Label();
            this.atomicNum_22 = new System.Windows.Forms.Label();
            this.atomicNum_23 = new System.Windows.Forms.Label();
            this.atomicNum_24 = new System.Windows.Forms.Label();
            this.atomicNum_25 = new System.Windows.Forms.Label();
            this.atomicNum_26 = new System.Windows.Forms.Label();
            this.atomicNum_27 = new System.Windows.Forms.Label();
            this.atomicNum_28 = new System.Windows.Forms.Label();
            this.atomicNum_29 = new System.Windows.Forms.Label();
            this.atomicNum_30 = new System.Windows.Forms.Label();
            this.atomicNum_31 = new System.Windows.Forms.Label();
            this.atomicNum_32 = new System.Windows.Forms.Label();
            this.atomicNum_33 = new System.Windows.Forms.Label();
            this.atomicNum_5 = new System.Windows.Forms.Label();
            this.atomicNum_13 = new System.Windows.Forms.Label();
            this.atomicNum_6 = new System.Windows.Forms.Label();
            this.atomicNum_14 = new System.Windows.Forms.Label();
            this.atomicNum_7 = new System.Windows.Forms.Label();
            this.atomicNum_8 = new System.Windows.Forms.Label();
            this.atomicNum_15 = new System.Windows.Forms.Label();
            this.atomicNum_9 = new System.Windows.Forms.Label();
            this.atomicNum_2 = new System.Windows.Forms.Label();
            this.atomicNum_10 = new System.Windows.Forms.Label();
            this.atomicNum_16 = new System.Windows.Forms.Label();
            this.atomicNum_17 = new System.Windows.Forms.Label();
            this.atomicNum_18 = new System.Windows.Forms.Label();
            this.atomicNum_34 = new System.Windows.Forms.Label();
            this.atomicNum_35 = new System.Windows.Forms.Label();
            this.atomicNum_36 = new System.Windows.Forms.Label();
            this.atomicNum_39 = new System.Windows.Forms.Label();
            this.atomicNum_40 = new System.Windows.Forms.Label();
            this.atomicNum_41 = new System.Windows.Forms.Label();
            this.atomicNum_42 = new System.Windows.Forms.Label();
            this.atomicNum_43 = new System.Windows.Forms.Label();
            this.atomicNum_44 = new System.Windows.Forms.Label();
            this.atomicNum_45 = new System.Windows.Forms.Label();
            this.atomicNum_46 = new System.Windows.Forms.Label();
            this.atomicNum_47 = new System.Windows.Forms.Label();
            this.atomicNum_48 = new System.Windows.Forms.Label();
            this.atomicNum_49 = new System.Windows.Forms.Label();
            this.atomicNum_50 = new System.Windows.Forms.Label();
            this.atomicNum_51 = new System.Windows.Forms.Label();
            this.atomicNum_52 = new System.Windows.Forms.Label();
            this.atomicNum_53 = new System.Windows.Forms.Label();
            this.atomicNum_54 = new System.Windows.Forms.Label();
            this.atomicNum_86 = new System.Windows.Forms.Label();
            this.atomicNum_118 = new System.Windows.Forms.Label();
            this.atomicNum_85 = new System.Windows.Forms.Label();
            this.atomicNum_84 = new System.Windows.Forms.Label();
            this.atomicNum_83 = new System.Windows.Forms.Label();
            this.atomicNum_117 = new System.Windows.Forms.Label();
            this.atomicNum_116 = new System.Windows.Forms.Label();
            this.atomicNum_115 = new System.Windows.Forms.Label();
            this.atomicNum_82 = new System.Windows.Forms.Label();
            this.atomicNum_114 = new System.Windows.Forms.Label();
            this.atomicNum_81 = new System.Windows.Forms.Label();
            this.atomicNum_113 = new System.Windows.Forms.Label();
            this.atomicNum_80 = new System.Windows.Forms.Label();
            this.atomicNum_112 = new System.Windows.Forms.Label();
            this.atomicNum_79 = new System.Windows.Forms.Label();
            this.atomicNum_111 = new System.Windows.Forms.Label();
            this.atomicNum_78 = new System.Windows.Forms.Label();
            this.atomicNum_110 = new System.Windows.Forms.Label();
            this.atomicNum_77 = new System.Windows.Forms.Label();
            this.atomicNum_76 = new System.Windows.Forms.Label();
            this.atomicNum_75 = new System.Windows.Forms.Label();
            this.atomicNum_74 = new System.Windows.Forms.Label();
            this.atomicNum_106 = new System.Windows.Forms.Label();
            this.atomicNum_107 = new System.Windows.Forms.Label();
            this.atomicNum_108 = new System.Windows.Forms.Label();
            this.atomicNum_109 = new System.Windows.Forms.Label();
            this.atomicNum_89 = new System.Windows.Forms.Label();
            this.atomicNum_57 = new System.Windows.Forms.Label();
            this.atomicNum_72 = new System.Windows.Forms.Label();
            this.atomicNum_73 = new System.Windows.Forms.Label();
            this.atomicNum_104 = new System.Windows.Forms.Label();
            this.atomicNum_105 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Element_103 = new System.Windows.Forms.Label();
            this.Element_102 = new System.Windows.Forms.Label();
            this.Element_101 = new System.Windows.Forms.Label();
            this.Element_100 = new System.Windows.Forms.Label();
            this.Element_99 = new System.Windows.Forms.Label();
            this.Element_98 = new System.Windows.Forms.Label();
            this.Element_97 = new System.Windows.Forms.Label();
            this.Element_96 = new System.Windows.Forms.Label();
            this.Element_95 = new System.Windows.Forms.Label();
            this.Element_94 = new System.Windows.Forms.Label();
            this.atomicNum_71 = new System.Windows.Forms.Label();
            this.atomicNum_70 = new System.Windows.Forms.Label();
            this.atomicNum_69 = new System.Windows.Forms.Label();
            this.atomicNum_68 = new System.Windows.Forms.Label();
            this.atomicNum_67 = new System.Windows.Forms.Label();
            this.atomicNum_66 = new System.Windows.Forms.Label();
            this.atomicNum_65 = new System.Windows.Forms.Label();
            this.atomicNum_64 = new System.Windows.Forms.Label();
            this.atomicNum_63 = new System.Windows.Forms.Label();
            this.atomicNum_62 = new System.Windows.Forms.Label();
            this.atomicNum_61 = new System.Windows.Forms.Label();
            this.atomicNum_60 = new System.Windows.Forms.Label();
            this.atomicNum_59 = new System.Windows.Forms.Label();
            this.atomicNum_58 = new System.Windows.Forms.Label();
            this.Element_65 = new System.Windows.Forms.Label();
            this.Element_64 = new System.Windows.Forms.Label();
            this.Element_61 = new System.Windows.Forms.Label();
            this.Element_60 = new System.Windows.Forms.Label();
            this.Element_59 = new System.Windows.Forms.Label();
            this.Element_58 = new System.Windows.Forms.Label();
            this.Element_62 = new System.Windows.Forms.Label();
            this.Element_63 = new System.Windows.Forms.Label();
            this.Element_66 = new System.Windows.Forms.Label();
            this.Element_67 = new System.Windows.Forms.Label();
            this.Element_68 = new System.Windows.Forms.Label();
            this.Element_69 = new System.Windows.Forms.Label();
            this.Element_70 = new System.Windows.Forms.Label();
            this.Element_71 = new System.Windows.Forms.Label();
            this.Element_90 = new System.Windows.Forms.Label();
            this.Element_91 = new System.Windows.Forms.Label();
            this.Element_92 = new System.Windows.Forms.Label();
            this.Element_93 = new System.Windows.Forms.Label();
            this.atomicNum_90 = new System.Windows.Forms.Label();
            this.atomicNum_91 = new System.Windows.Forms.Label();
            this.atomicNum_92 = new System.Windows.Forms.Label();
            this.atomicNum_93 = new System.Windows.Forms.Label();
            this.atomicNum_94 = new System.Windows.Forms.Label();
            this.atomicNum_95 = new System.Windows.Forms.Label();
            this.atomicNum_96 = new System.Windows.Forms.Label();
            this.atomicNum_97 = new System.Windows.Forms.Label();
            this.atomicNum_98 = new System.Windows.Forms.Label();
            this.atomicNum_99 = new System.Windows.Forms.Label();
            this.atomicNum_100 = new System.Windows.Forms.Label();
            this.atomicNum_101 = new System.Windows.Forms.Label();
            this.atomicNum_102 = new System.Windows.Forms.Label();
            this.atomicNum_103 = new System.Windows.Forms.Label();
            this.ckdListBoxCationsSelected = new System.Windows.Forms.CheckedListBox();
            this.ckdListBoxAnionsSelected = new System.Windows.Forms.CheckedListBox();
            this.textBoxIonsSelected = new System.Windows.Forms.TextBox();
            this.btnEnterIonsSelected = new System.Windows.Forms.Button();
            this.nameOfElement = new System.Windows.Forms.Label();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolTip30Seconds = new System.Windows.Forms.ToolTip(this.components);
            this.btnOther = new System.Windows.Forms.Button();
            this.btnOrganics = new System.Windows.Forms.Button();
            this.panelchdlistboxesofIons = new System.Windows.Forms.Panel();
            this.PeriodicTable.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelchdlistboxesofIons.SuspendLayout();
            this.SuspendLayout();
            // 
            // PeriodicTable
            // 
            this.PeriodicTable.AutoSize = true;
            this.PeriodicTable.ColumnCount = 18;
            this.PeriodicTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.PeriodicTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.PeriodicTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.PeriodicTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.PeriodicTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.PeriodicTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.PeriodicTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.PeriodicTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.PeriodicTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.PeriodicTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.PeriodicTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.PeriodicTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.PeriodicTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.PeriodicTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.PeriodicTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.PeriodicTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.PeriodicTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.PeriodicTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.PeriodicTable.Controls.Add(this.atomicNum_3, 0, 3);
            this.PeriodicTable.Controls.Add(this.Element_3, 0, 2);
            this.PeriodicTable.Controls.Add(this.atomicNum_1, 0, 1);
            this.PeriodicTable.Controls.Add(this.Element_1, 0, 0);
            this.PeriodicTable.Controls.Add(this.Element_4, 1, 2);
            this.PeriodicTable.Controls.Add(this.Element_11, 0, 4);
            this.PeriodicTable.Controls.Add(this.Element_19, 0, 6);
            this.PeriodicTable.Controls.Add(this.Element_37, 0, 8);
            this.PeriodicTable.Controls.Add(this.Element_55, 0, 10);
            this.PeriodicTable.Controls.Add(this.Element_87, 0, 12);
            this.PeriodicTable.Controls.Add(this.atomicNum_11, 0, 5);
            this.PeriodicTable.Controls.Add(this.atomicNum_19, 0, 7);
            this.PeriodicTable.Controls.Add(this.atomicNum_37, 0, 9);
            this.PeriodicTable.Controls.Add(this.atomicNum_55, 0, 11);
            this.PeriodicTable.Controls.Add(this.atomicNum_87, 0, 13);
            this.PeriodicTable.Controls.Add(this.Element_12, 1, 4);
            this.PeriodicTable.Controls.Add(this.Element_20, 1, 6);
            this.PeriodicTable.Controls.Add(this.Element_38, 1, 8);
            this.PeriodicTable.Controls.Add(this.Element_56, 1, 10);
            this.PeriodicTable.Controls.Add(this.Element_88, 1, 12);
            this.PeriodicTable.Controls.Add(this.atomicNum_12, 1, 5);
            this.PeriodicTable.Controls.Add(this.atomicNum_4, 1, 3);
            this.PeriodicTable.Controls.Add(this.atomicNum_20, 1, 7);
            this.PeriodicTable.Controls.Add(this.atomicNum_38, 1, 9);
            this.PeriodicTable.Controls.Add(this.atomicNum_56, 1, 11);
            this.PeriodicTable.Controls.Add(this.atomicNum_88, 1, 13);
            this.PeriodicTable.Controls.Add(this.Element_21, 2, 6);
            this.PeriodicTable.Controls.Add(this.Element_39, 2, 8);
            this.PeriodicTable.Controls.Add(this.Element_57, 2, 10);
            this.PeriodicTable.Controls.Add(this.Element_89, 2, 12);
            this.PeriodicTable.Controls.Add(this.Element_22, 3, 6);
            this.PeriodicTable.Controls.Add(this.Element_40, 3, 8);
            this.PeriodicTable.Controls.Add(this.Element_72, 3, 10);
            this.PeriodicTable.Controls.Add(this.Element_104, 3, 12);
            this.PeriodicTable.Controls.Add(this.Element_23, 4, 6);
            this.PeriodicTable.Controls.Add(this.Element_41, 4, 8);
            this.PeriodicTable.Controls.Add(this.Element_73, 4, 10);
            this.PeriodicTable.Controls.Add(this.Element_105, 4, 12);
            this.PeriodicTable.Controls.Add(this.Element_24, 5, 6);
            this.PeriodicTable.Controls.Add(this.Element_42, 5, 8);
            this.PeriodicTable.Controls.Add(this.Element_74, 5, 10);
            this.PeriodicTable.Controls.Add(this.Element_106, 5, 12);
            this.PeriodicTable.Controls.Add(this.Element_25, 6, 6);
            this.PeriodicTable.Controls.Add(this.Element_43, 6, 8);
            this.PeriodicTable.Controls.Add(this.Element_75, 6, 10);
            this.PeriodicTable.Controls.Add(this.Element_107, 6, 12);
            this.PeriodicTable.Controls.Add(this.Element_26, 7, 6);
            this.PeriodicTable.Controls.Add(this.Element_44, 7, 8);
            this.PeriodicTable.Controls.Add(this.Element_76, 7, 10);
            this.PeriodicTable.Controls.Add(this.Element_108, 7, 12);
            this.PeriodicTable.Controls.Add(this.Element_27, 8, 6);
            this.PeriodicTable.Controls.Add(this.Element_45, 8, 8);
            this.PeriodicTable.Controls.Add(this.Element_77, 8, 10);
            this.PeriodicTable.Controls.Add(this.Element_109, 8, 12);
            this.PeriodicTable.Controls.Add(this.Element_28, 9, 6);
            this.PeriodicTable.Controls.Add(this.Element_78, 9, 10);
            this.PeriodicTable.Controls.Add(this.Element_110, 9, 12);
            this.PeriodicTable.Controls.Add(this.Element_29, 10, 6);
            this.PeriodicTable.Controls.Add(this.Element_46, 9, 8);
            this.PeriodicTable.Controls.Add(this.Element_47, 10, 8);
            this.PeriodicTable.Controls.Add(this.Element_79, 10, 10);
            this.PeriodicTable.Controls.Add(this.Element_111, 10, 12);
            this.PeriodicTable.Controls.Add(this.Element_30, 11, 6);
            this.PeriodicTable.Controls.Add(this.Element_48, 11, 8);
            this.PeriodicTable.Controls.Add(this.Element_80, 11, 10);
            this.PeriodicTable.Controls.Add(this.Element_112, 11, 12);
            this.PeriodicTable.Controls.Add(this.Element_31, 12, 6);
            this.PeriodicTable.Controls.Add(this.Element_49, 12, 8);
            this.PeriodicTable.Controls.Add(this.Element_81, 12, 10);
            this.PeriodicTable.Controls.Add(this.Element_113, 12, 12);
            this.PeriodicTable.Controls.Add(this.Element_32, 13, 6);
            this.PeriodicTable.Controls.Add(this.Element_33, 14, 6);
            this.PeriodicTable.Controls.Add(this.Element_34, 15, 6);
            this.PeriodicTable.Controls.Add(this.Element_35, 16, 6);
            this.PeriodicTable.Controls.Add(this.Element_36, 17, 6);
            this.PeriodicTable.Controls.Add(this.Element_50, 13, 8);
            this.PeriodicTable.Controls.Add(this.Element_82, 13, 10);
            this.PeriodicTable.Controls.Add(this.Element_114, 13, 12);
            this.PeriodicTable.Controls.Add(this.Element_51, 14, 8);
            this.PeriodicTable.Controls.Add(this.Element_83, 14, 10);
            this.PeriodicTable.Controls.Add(this.Element_115, 14, 12);
            this.PeriodicTable.Controls.Add(this.Element_52, 15, 8);
            this.PeriodicTable.Controls.Add(this.Element_84, 15, 10);
            this.PeriodicTable.Controls.Add(this.Element_116, 15, 12);
            this.PeriodicTable.Controls.Add(this.Element_53, 16, 8);
            this.PeriodicTable.Controls.Add(this.Element_85, 16, 10);
            this.PeriodicTable.Controls.Add(this.Element_117, 16, 12);
            this.PeriodicTable.Controls.Add(this.Element_54, 17, 8);
            this.PeriodicTable.Controls.Add(this.Element_86, 17, 10);
            this.PeriodicTable.Controls.Add(this.Element_118, 17, 12);
            this.PeriodicTable.Controls.Add(this.Element_18, 17, 4);
            this.PeriodicTable.Controls.Add(this.Element_10, 17, 2);
            this.PeriodicTable.Controls.Add(this.Element_2, 17, 0);
            this.PeriodicTable.Controls.Add(this.Element_9, 16, 2);
            this.PeriodicTable.Controls.Add(this.Element_8, 15, 2);
            this.PeriodicTable.Controls.Add(this.Element_7, 14, 2);
            this.PeriodicTable.Controls.Add(this.Element_6, 13, 2);
            this.PeriodicTable.Controls.Add(this.Element_5, 12, 2);
            this.PeriodicTable.Controls.Add(this.Element_13, 12, 4);
            this.PeriodicTable.Controls.Add(this.Element_14, 13, 4);
            this.PeriodicTable.Controls.Add(this.Element_15, 14, 4);
            this.PeriodicTable.Controls.Add(this.Element_16, 15, 4);
            this.PeriodicTable.Controls.Add(this.Element_17, 16, 4);
            this.PeriodicTable.Controls.Add(this.atomicNum_21, 2, 7);
            this.PeriodicTable.Controls.Add(this.atomicNum_22, 3, 7);
            this.PeriodicTable.Controls.Add(this.atomicNum_23, 4, 7);
            this.PeriodicTable.Controls.Add(this.atomicNum_24, 5, 7);
            this.PeriodicTable.Controls.Add(this.atomicNum_25, 6, 7);
            this.PeriodicTable.Controls.Add(this.atomicNum_26, 7, 7);
            this.PeriodicTable.Controls.Add(this.atomicNum_27, 8, 7);
            this.PeriodicTable.Controls.Add(this.atomicNum_28, 9, 7);
            this.PeriodicTable.Controls.Add(this.atomicNum_29, 10, 7);
            this.PeriodicTable.Controls.Add(this.atomicNum_30, 11, 7);
            this.PeriodicTable.Controls.Add(this.atomicNum_31, 12, 7);
            this.PeriodicTable.Controls.Add(this.atomicNum_32, 13, 7);
            this.PeriodicTable.Controls.Add(this.atomicNum_33, 14, 7);
            this.PeriodicTable.Controls.Add(this.atomicNum_5, 12, 3);
            this.PeriodicTable.Controls.Add(this.atomicNum_13, 12, 5);
            this.PeriodicTable.Controls.Add(this.atomicNum_6, 13, 3);
            this.PeriodicTable.Controls.Add(this.atomicNum_14, 13, 5);
            this.PeriodicTable.Controls.Add(this.atomicNum_7, 14, 3);
            this.PeriodicTable.Controls.Add(this.atomicNum_8, 15, 3);
            this.PeriodicTable.Controls.Add(this.atomicNum_15, 14, 5);
            this.PeriodicTable.Controls.Add(this.atomicNum_9, 16, 3);
            this.PeriodicTable.Controls.Add(this.atomicNum_2, 17, 1);
            this.PeriodicTable.Controls.Add(this.atomicNum_10, 17, 3);
            this.PeriodicTable.Controls.Add(this.atomicNum_16, 15, 5);
            this.PeriodicTable.Controls.Add(this.atomicNum_17, 16, 5);
            this.PeriodicTable.Controls.Add(this.atomicNum_18, 17, 5);
            this.PeriodicTable.Controls.Add(this.atomicNum_34, 15, 7);
            this.PeriodicTable.Controls.Add(this.atomicNum_35, 16, 7);
            this.PeriodicTable.Controls.Add(this.atomicNum_36, 17, 7);
            this.PeriodicTable.Controls.Add(this.atomicNum_39, 2, 9);
            this.PeriodicTable.Controls.Add(this.atomicNum_40, 3, 9);
            this.PeriodicTable.Controls.Add(this.atomicNum_41, 4, 9);
            this.PeriodicTable.Controls.Add(this.atomicNum_42, 5, 9);
            this.PeriodicTable.Controls.Add(this.atomicNum_43, 6, 9);
            this.PeriodicTable.Controls.Add(this.atomicNum_44, 7, 9);
            this.PeriodicTable.Controls.Add(this.atomicNum_45, 8, 9);
            this.PeriodicTable.Controls.Add(this.atomicNum_46, 9, 9);
            this.PeriodicTable.Controls.Add(this.atomicNum_47, 10, 9);
            this.PeriodicTable.Controls.Add(this.atomicNum_48, 11, 9);
            this.PeriodicTable.Controls.Add(this.atomicNum_49, 12, 9);
            this.PeriodicTable.Controls.Add(this.atomicNum_50, 13, 9);
            this.PeriodicTable.Controls.Add(this.atomicNum_51, 14, 9);
            this.PeriodicTable.Controls.Add(this.atomicNum_52, 15, 9);
            this.PeriodicTable.Controls.Add(this.atomicNum_53, 16, 9);
            this.PeriodicTable.Controls.Add(this.atomicNum_54, 17, 9);
            this.PeriodicTable.Controls.Add(this.atomicNum_86, 17, 11);
            this.PeriodicTable.Controls.Add(this.atomicNum_118, 17, 13);
            this.PeriodicTable.Controls.Add(this.atomicNum_85, 16, 11);
            this.PeriodicTable.Controls.Add(this.atomicNum_84, 15, 11);
            this.PeriodicTable.Controls.Add(this.atomicNum_83, 14, 11);
            this.PeriodicTable.Controls.Add(this.atomicNum_117, 16, 13);
            this.PeriodicTable.Controls.Add(this.atomicNum_116, 15, 13);
            this.PeriodicTable.Controls.Add(this.atomicNum_115, 14, 13);
            this.PeriodicTable.Controls.Add(this.atomicNum_82, 13, 11);
            this.PeriodicTable.Controls.Add(this.atomicNum_114, 13, 13);
            this.PeriodicTable.Controls.Add(this.atomicNum_81, 12, 11);
            this.PeriodicTable.Controls.Add(this.atomicNum_113, 12, 13);
            this.PeriodicTable.Controls.Add(this.atomicNum_80, 11, 11);
            this.PeriodicTable.Controls.Add(this.atomicNum_112, 11, 13);
            this.PeriodicTable.Controls.Add(this.atomicNum_79, 10, 11);
            this.PeriodicTable.Controls.Add(this.atomicNum_111, 10, 13);
            this.PeriodicTable.Controls.Add(this.atomicNum_78, 9, 11);
            this.PeriodicTable.Controls.Add(this.atomicNum_110, 9, 13);
            this.PeriodicTable.Controls.Add(this.atomicNum_77, 8, 11);
            this.PeriodicTable.Controls.Add(this.atomicNum_76, 7, 11);
            this.PeriodicTable.Controls.Add(this.atomicNum_75, 6, 11);
            this.PeriodicTable.Controls.Add(this.atomicNum_74, 5, 11);
            this.PeriodicTable.Controls.Add(this.atomicNum_106, 5, 13);
            this.PeriodicTable.Controls.Add(this.atomicNum_107, 6, 13);
            this.PeriodicTable.Controls.Add(this.atomicNum_108, 7, 13);
            this.PeriodicTable.Controls.Add(this.atomicNum_109, 8, 13);
            this.PeriodicTable.Controls.Add(this.atomicNum_89, 2, 13);
            this.PeriodicTable.Controls.Add(this.atomicNum_57, 2, 11);
            this.PeriodicTable.Controls.Add(this.atomicNum_72, 3, 11);
            this.PeriodicTable.Controls.Add(this.atomicNum_73, 4, 11);
            this.PeriodicTable.Controls.Add(this.atomicNum_104, 3, 13);
            this.PeriodicTable.Controls.Add(this.atomicNum_105, 4, 13);
            this.PeriodicTable.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.PeriodicTable.Location = new System.Drawing.Point(270, 276);
            this.PeriodicTable.Margin = new System.Windows.Forms.Padding(2);
            this.PeriodicTable.Name = "PeriodicTable";
            this.PeriodicTable.Padding = new System.Windows.Forms.Padding(2);
            this.PeriodicTable.RowCount = 14;
            this.PeriodicTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.PeriodicTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.PeriodicTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.PeriodicTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.PeriodicTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.PeriodicTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.PeriodicTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.PeriodicTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.PeriodicTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.PeriodicTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.PeriodicTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.PeriodicTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.PeriodicTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.PeriodicTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.PeriodicTable.Size = new System.Drawing.Size(904, 354);
            this.PeriodicTable.TabIndex = 1;
            // 
            // atomicNum_3
            // 
            this.atomicNum_3.BackColor = System.Drawing.Color.White;
            this.atomicNum_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_3.Location = new System.Drawing.Point(2, 82);
            this.atomicNum_3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_3.Name = "atomicNum_3";
            this.atomicNum_3.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_3.TabIndex = 2;
            this.atomicNum_3.Text = "3";
            this.atomicNum_3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_3.Click += new System.EventHandler(this.Elem_AtNum_3_Click);
            this.atomicNum_3.MouseEnter += new System.EventHandler(this.Elem_AtNum_3_MouseEnter);
            this.atomicNum_3.MouseLeave += new System.EventHandler(this.Elem_AtNum_3_MouseLeave);
            // 
            // Element_3
            // 
            this.Element_3.BackColor = System.Drawing.Color.White;
            this.Element_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_3.Location = new System.Drawing.Point(2, 52);
            this.Element_3.Margin = new System.Windows.Forms.Padding(0);
            this.Element_3.Name = "Element_3";
            this.Element_3.Size = new System.Drawing.Size(50, 30);
            this.Element_3.TabIndex = 0;
            this.Element_3.Text = "Li";
            this.Element_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_3.Click += new System.EventHandler(this.Elem_AtNum_3_Click);
            this.Element_3.MouseEnter += new System.EventHandler(this.Elem_AtNum_3_MouseEnter);
            this.Element_3.MouseLeave += new System.EventHandler(this.Elem_AtNum_3_MouseLeave);
            // 
            // atomicNum_1
            // 
            this.atomicNum_1.BackColor = System.Drawing.Color.White;
            this.atomicNum_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_1.Location = new System.Drawing.Point(2, 32);
            this.atomicNum_1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_1.Name = "atomicNum_1";
            this.atomicNum_1.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_1.TabIndex = 4;
            this.atomicNum_1.Text = "1";
            this.atomicNum_1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_1.Click += new System.EventHandler(this.Elem_AtNum_1_Click);
            this.atomicNum_1.MouseEnter += new System.EventHandler(this.Elem_AtNum_1_MouseEnter);
            this.atomicNum_1.MouseLeave += new System.EventHandler(this.Elem_AtNum_1_MouseLeave);
            // 
            // Element_1
            // 
            this.Element_1.BackColor = System.Drawing.Color.White;
            this.Element_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_1.Location = new System.Drawing.Point(2, 2);
            this.Element_1.Margin = new System.Windows.Forms.Padding(0);
            this.Element_1.Name = "Element_1";
            this.Element_1.Size = new System.Drawing.Size(50, 30);
            this.Element_1.TabIndex = 3;
            this.Element_1.Text = "H";
            this.Element_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_1.Click += new System.EventHandler(this.Elem_AtNum_1_Click);
            this.Element_1.MouseEnter += new System.EventHandler(this.Elem_AtNum_1_MouseEnter);
            this.Element_1.MouseLeave += new System.EventHandler(this.Elem_AtNum_1_MouseLeave);
            // 
            // Element_4
            // 
            this.Element_4.BackColor = System.Drawing.Color.White;
            this.Element_4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_4.Location = new System.Drawing.Point(52, 52);
            this.Element_4.Margin = new System.Windows.Forms.Padding(0);
            this.Element_4.Name = "Element_4";
            this.Element_4.Size = new System.Drawing.Size(50, 30);
            this.Element_4.TabIndex = 7;
            this.Element_4.Text = "Be";
            this.Element_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_4.Click += new System.EventHandler(this.Elem_AtNum_4_Click);
            this.Element_4.MouseEnter += new System.EventHandler(this.Elem_AtNum_4_MouseEnter);
            this.Element_4.MouseLeave += new System.EventHandler(this.Elem_AtNum_4_MouseLeave);
            // 
            // Element_11
            // 
            this.Element_11.BackColor = System.Drawing.Color.White;
            this.Element_11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_11.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_11.Location = new System.Drawing.Point(2, 102);
            this.Element_11.Margin = new System.Windows.Forms.Padding(0);
            this.Element_11.Name = "Element_11";
            this.Element_11.Size = new System.Drawing.Size(50, 30);
            this.Element_11.TabIndex = 8;
            this.Element_11.Text = "Na";
            this.Element_11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_11.Click += new System.EventHandler(this.Elem_AtNum_11_Click);
            this.Element_11.MouseEnter += new System.EventHandler(this.Elem_AtNum_11_MouseEnter);
            this.Element_11.MouseLeave += new System.EventHandler(this.Elem_AtNum_11_MouseLeave);
            // 
            // Element_19
            // 
            this.Element_19.BackColor = System.Drawing.Color.White;
            this.Element_19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_19.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_19.Location = new System.Drawing.Point(2, 152);
            this.Element_19.Margin = new System.Windows.Forms.Padding(0);
            this.Element_19.Name = "Element_19";
            this.Element_19.Size = new System.Drawing.Size(50, 30);
            this.Element_19.TabIndex = 9;
            this.Element_19.Text = "K";
            this.Element_19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_19.Click += new System.EventHandler(this.Elem_AtNum_19_Click);
            this.Element_19.MouseEnter += new System.EventHandler(this.Elem_AtNum_19_MouseEnter);
            this.Element_19.MouseLeave += new System.EventHandler(this.Elem_AtNum_19_MouseLeave);
            // 
            // Element_37
            // 
            this.Element_37.BackColor = System.Drawing.Color.White;
            this.Element_37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_37.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_37.Location = new System.Drawing.Point(2, 202);
            this.Element_37.Margin = new System.Windows.Forms.Padding(0);
            this.Element_37.Name = "Element_37";
            this.Element_37.Size = new System.Drawing.Size(50, 30);
            this.Element_37.TabIndex = 10;
            this.Element_37.Text = "Rb";
            this.Element_37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_37.Click += new System.EventHandler(this.Elem_AtNum_37_Click);
            this.Element_37.MouseEnter += new System.EventHandler(this.Elem_AtNum_37_MouseEnter);
            this.Element_37.MouseLeave += new System.EventHandler(this.Elem_AtNum_37_MouseLeave);
            // 
            // Element_55
            // 
            this.Element_55.BackColor = System.Drawing.Color.White;
            this.Element_55.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_55.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_55.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_55.Location = new System.Drawing.Point(2, 252);
            this.Element_55.Margin = new System.Windows.Forms.Padding(0);
            this.Element_55.Name = "Element_55";
            this.Element_55.Size = new System.Drawing.Size(50, 30);
            this.Element_55.TabIndex = 11;
            this.Element_55.Text = "Cs";
            this.Element_55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_55.Click += new System.EventHandler(this.Elem_AtNum_55_Click);
            this.Element_55.MouseEnter += new System.EventHandler(this.Elem_AtNum_55_MouseEnter);
            this.Element_55.MouseLeave += new System.EventHandler(this.Elem_AtNum_55_MouseLeave);
            // 
            // Element_87
            // 
            this.Element_87.BackColor = System.Drawing.Color.Transparent;
            this.Element_87.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_87.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_87.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_87.Location = new System.Drawing.Point(2, 302);
            this.Element_87.Margin = new System.Windows.Forms.Padding(0);
            this.Element_87.Name = "Element_87";
            this.Element_87.Size = new System.Drawing.Size(50, 30);
            this.Element_87.TabIndex = 12;
            this.Element_87.Text = "Fr";
            this.Element_87.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // atomicNum_11
            // 
            this.atomicNum_11.BackColor = System.Drawing.Color.White;
            this.atomicNum_11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_11.Location = new System.Drawing.Point(2, 132);
            this.atomicNum_11.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_11.Name = "atomicNum_11";
            this.atomicNum_11.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_11.TabIndex = 15;
            this.atomicNum_11.Text = "11";
            this.atomicNum_11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_11.Click += new System.EventHandler(this.Elem_AtNum_11_Click);
            this.atomicNum_11.MouseEnter += new System.EventHandler(this.Elem_AtNum_11_MouseEnter);
            this.atomicNum_11.MouseLeave += new System.EventHandler(this.Elem_AtNum_11_MouseLeave);
            // 
            // atomicNum_19
            // 
            this.atomicNum_19.BackColor = System.Drawing.Color.White;
            this.atomicNum_19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_19.Location = new System.Drawing.Point(2, 182);
            this.atomicNum_19.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_19.Name = "atomicNum_19";
            this.atomicNum_19.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_19.TabIndex = 16;
            this.atomicNum_19.Text = "19";
            this.atomicNum_19.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_19.Click += new System.EventHandler(this.Elem_AtNum_19_Click);
            this.atomicNum_19.MouseEnter += new System.EventHandler(this.Elem_AtNum_19_MouseEnter);
            this.atomicNum_19.MouseLeave += new System.EventHandler(this.Elem_AtNum_19_MouseLeave);
            // 
            // atomicNum_37
            // 
            this.atomicNum_37.BackColor = System.Drawing.Color.White;
            this.atomicNum_37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_37.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_37.Location = new System.Drawing.Point(2, 232);
            this.atomicNum_37.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_37.Name = "atomicNum_37";
            this.atomicNum_37.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_37.TabIndex = 17;
            this.atomicNum_37.Text = "37";
            this.atomicNum_37.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_37.Click += new System.EventHandler(this.Elem_AtNum_37_Click);
            this.atomicNum_37.MouseEnter += new System.EventHandler(this.Elem_AtNum_37_MouseEnter);
            this.atomicNum_37.MouseLeave += new System.EventHandler(this.Elem_AtNum_37_MouseLeave);
            // 
            // atomicNum_55
            // 
            this.atomicNum_55.BackColor = System.Drawing.Color.White;
            this.atomicNum_55.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_55.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_55.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_55.Location = new System.Drawing.Point(2, 282);
            this.atomicNum_55.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_55.Name = "atomicNum_55";
            this.atomicNum_55.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_55.TabIndex = 18;
            this.atomicNum_55.Text = "55";
            this.atomicNum_55.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_55.Click += new System.EventHandler(this.Elem_AtNum_55_Click);
            this.atomicNum_55.MouseEnter += new System.EventHandler(this.Elem_AtNum_55_MouseEnter);
            this.atomicNum_55.MouseLeave += new System.EventHandler(this.Elem_AtNum_55_MouseLeave);
            // 
            // atomicNum_87
            // 
            this.atomicNum_87.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_87.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_87.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_87.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_87.Location = new System.Drawing.Point(2, 332);
            this.atomicNum_87.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_87.Name = "atomicNum_87";
            this.atomicNum_87.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_87.TabIndex = 19;
            this.atomicNum_87.Text = "87";
            this.atomicNum_87.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Element_12
            // 
            this.Element_12.BackColor = System.Drawing.Color.White;
            this.Element_12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_12.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_12.Location = new System.Drawing.Point(52, 102);
            this.Element_12.Margin = new System.Windows.Forms.Padding(0);
            this.Element_12.Name = "Element_12";
            this.Element_12.Size = new System.Drawing.Size(50, 30);
            this.Element_12.TabIndex = 20;
            this.Element_12.Text = "Mg";
            this.Element_12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_12.Click += new System.EventHandler(this.Elem_AtNum_12_Click);
            this.Element_12.MouseEnter += new System.EventHandler(this.Elem_AtNum_12_MouseEnter);
            this.Element_12.MouseLeave += new System.EventHandler(this.Elem_AtNum_12_MouseLeave);
            // 
            // Element_20
            // 
            this.Element_20.BackColor = System.Drawing.Color.White;
            this.Element_20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_20.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_20.Location = new System.Drawing.Point(52, 152);
            this.Element_20.Margin = new System.Windows.Forms.Padding(0);
            this.Element_20.Name = "Element_20";
            this.Element_20.Size = new System.Drawing.Size(50, 30);
            this.Element_20.TabIndex = 21;
            this.Element_20.Text = "Ca";
            this.Element_20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_20.Click += new System.EventHandler(this.Elem_AtNum_20_Click);
            this.Element_20.MouseEnter += new System.EventHandler(this.Elem_AtNum_20_MouseEnter);
            this.Element_20.MouseLeave += new System.EventHandler(this.Elem_AtNum_20_MouseLeave);
            // 
            // Element_38
            // 
            this.Element_38.BackColor = System.Drawing.Color.White;
            this.Element_38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_38.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_38.Location = new System.Drawing.Point(52, 202);
            this.Element_38.Margin = new System.Windows.Forms.Padding(0);
            this.Element_38.Name = "Element_38";
            this.Element_38.Size = new System.Drawing.Size(50, 30);
            this.Element_38.TabIndex = 22;
            this.Element_38.Text = "Sr";
            this.Element_38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_38.Click += new System.EventHandler(this.Elem_AtNum_38_Click);
            this.Element_38.MouseEnter += new System.EventHandler(this.Elem_AtNum_38_MouseEnter);
            this.Element_38.MouseLeave += new System.EventHandler(this.Elem_AtNum_38_MouseLeave);
            // 
            // Element_56
            // 
            this.Element_56.BackColor = System.Drawing.Color.White;
            this.Element_56.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_56.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_56.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_56.Location = new System.Drawing.Point(52, 252);
            this.Element_56.Margin = new System.Windows.Forms.Padding(0);
            this.Element_56.Name = "Element_56";
            this.Element_56.Size = new System.Drawing.Size(50, 30);
            this.Element_56.TabIndex = 23;
            this.Element_56.Text = "Ba";
            this.Element_56.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Element_56.Click += new System.EventHandler(this.Elem_AtNum_56_Click);
            this.Element_56.MouseEnter += new System.EventHandler(this.Elem_AtNum_56_MouseEnter);
            this.Element_56.MouseLeave += new System.EventHandler(this.Elem_AtNum_56_MouseLeave);
            // 
            // Element_88
            // 
            this.Element_88.BackColor = System.Drawing.Color.Transparent;
            this.Element_88.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Element_88.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Element_88.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Element_88.Location = new System.Drawing.Point(52, 302);
            this.Element_88.Margin = new System.Windows.Forms.Padding(0);
            this.Element_88.Name = "Element_88";
            this.Element_88.Size = new System.Drawing.Size(50, 30);
            this.Element_88.TabIndex = 24;
            this.Element_88.Text = "Ra";
            this.Element_88.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // atomicNum_12
            // 
            this.atomicNum_12.BackColor = System.Drawing.Color.White;
            this.atomicNum_12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_12.Location = new System.Drawing.Point(52, 132);
            this.atomicNum_12.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_12.Name = "atomicNum_12";
            this.atomicNum_12.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_12.TabIndex = 25;
            this.atomicNum_12.Text = "12";
            this.atomicNum_12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_12.Click += new System.EventHandler(this.Elem_AtNum_12_Click);
            this.atomicNum_12.MouseEnter += new System.EventHandler(this.Elem_AtNum_12_MouseEnter);
            this.atomicNum_12.MouseLeave += new System.EventHandler(this.Elem_AtNum_12_MouseLeave);
            // 
            // atomicNum_4
            // 
            this.atomicNum_4.BackColor = System.Drawing.Color.White;
            this.atomicNum_4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_4.Location = new System.Drawing.Point(52, 82);
            this.atomicNum_4.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_4.Name = "atomicNum_4";
            this.atomicNum_4.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_4.TabIndex = 26;
            this.atomicNum_4.Text = "4";
            this.atomicNum_4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_4.Click += new System.EventHandler(this.Elem_AtNum_4_Click);
            this.atomicNum_4.MouseEnter += new System.EventHandler(this.Elem_AtNum_4_MouseEnter);
            this.atomicNum_4.MouseLeave += new System.EventHandler(this.Elem_AtNum_4_MouseLeave);
            // 
            // atomicNum_20
            // 
            this.atomicNum_20.BackColor = System.Drawing.Color.White;
            this.atomicNum_20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_20.Location = new System.Drawing.Point(52, 182);
            this.atomicNum_20.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_20.Name = "atomicNum_20";
            this.atomicNum_20.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_20.TabIndex = 27;
            this.atomicNum_20.Text = "20";
            this.atomicNum_20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_20.Click += new System.EventHandler(this.Elem_AtNum_20_Click);
            this.atomicNum_20.MouseEnter += new System.EventHandler(this.Elem_AtNum_20_MouseEnter);
            this.atomicNum_20.MouseLeave += new System.EventHandler(this.Elem_AtNum_20_MouseLeave);
            // 
            // atomicNum_38
            // 
            this.atomicNum_38.BackColor = System.Drawing.Color.White;
            this.atomicNum_38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_38.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_38.Location = new System.Drawing.Point(52, 232);
            this.atomicNum_38.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_38.Name = "atomicNum_38";
            this.atomicNum_38.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_38.TabIndex = 28;
            this.atomicNum_38.Text = "38";
            this.atomicNum_38.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_38.Click += new System.EventHandler(this.Elem_AtNum_38_Click);
            this.atomicNum_38.MouseEnter += new System.EventHandler(this.Elem_AtNum_38_MouseEnter);
            this.atomicNum_38.MouseLeave += new System.EventHandler(this.Elem_AtNum_38_MouseLeave);
            // 
            // atomicNum_56
            // 
            this.atomicNum_56.BackColor = System.Drawing.Color.White;
            this.atomicNum_56.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_56.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_56.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_56.Location = new System.Drawing.Point(52, 282);
            this.atomicNum_56.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.atomicNum_56.Name = "atomicNum_56";
            this.atomicNum_56.Size = new System.Drawing.Size(50, 19);
            this.atomicNum_56.TabIndex = 29;
            this.atomicNum_56.Text = "56";
            this.atomicNum_56.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.atomicNum_56.Click += new System.EventHandler(this.Elem_AtNum_56_Click);
            this.atomicNum_56.MouseEnter += new System.EventHandler(this.Elem_AtNum_56_MouseEnter);
            this.atomicNum_56.MouseLeave += new System.EventHandler(this.Elem_AtNum_56_MouseLeave);
            // 
            // atomicNum_88
            // 
            this.atomicNum_88.BackColor = System.Drawing.Color.Transparent;
            this.atomicNum_88.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.atomicNum_88.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atomicNum_88.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atomicNum_88.Location = new System.Drawing.Point(52, 332);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }

    }
}
