/*
 * Batch-creates child storage locations under a parent location record that the caller passes in.
 * The constructor builds the controls and binds each lookup to its source table. It then copies
 * the parent's stock, types, limits and codes into the editors as defaults, and decides whether
 * the new children sit at the last configured level. Choosing a shelf type or storer type pulls
 * length, width, height and cubage from that type's table into the read-only dimension boxes. On
 * confirm, the form checks required fields, looks up the next level's display name and sends every
 * field to one stored-procedure call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CommonCls;

namespace FrmBasWMS
{
    /// <summary>
    /// 储位资料新增画面
    /// </summary>
    public class StorerBatchAdd : FrmPUB.FrmBase
    {
        /// <summary>
        /// The constructor fills this from its treeLevel argument. InitFrom and btnSubmit_Click
        /// both compare it with storer.Level + 1; when they match, the children being added are at
        /// the deepest level.
        /// </summary>
        private int ruleLevel;//当前关键字段设定层级
        private DevExpress.XtraEditors.LabelControl lbl_NextStorer;
        private DevExpress.XtraEditors.LabelControl lbl_BatchAddNumber;
        private DevExpress.XtraEditors.SimpleButton btnSubmit;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.GroupBox grbDescribe;
        private System.Windows.Forms.Label lbl_Cubage;
        private System.Windows.Forms.Label lbl_High;
        private System.Windows.Forms.Label lbl_Width;
        private System.Windows.Forms.Label lbl_Length;
        private DevExpress.XtraEditors.LabelControl lbl_3;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit txtCubage;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.TextEdit txtHigh;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.TextEdit txtWidth;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.TextEdit txtLength;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private DevExpress.XtraEditors.CheckEdit chkAllowUsed;
        private DevExpress.XtraEditors.CheckEdit chkIsUsed;
        private DevExpress.XtraEditors.CheckEdit chkIsFrozen;
        private DevExpress.XtraEditors.CheckEdit chkCanMiscible;
        private DevExpress.XtraEditors.GridLookUpEdit gluExtentCode;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraEditors.TextEdit txtFullCode;
        private DevExpress.XtraEditors.GridLookUpEdit gluKindID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit6View;
        private DevExpress.XtraEditors.GridLookUpEdit gluCardID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraEditors.GridLookUpEdit gluABCType;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraEditors.GridLookUpEdit gluStackLimit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraEditors.GridLookUpEdit gluStoreLimit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit3View;
        private DevExpress.XtraEditors.GridLookUpEdit gluStorerTypeID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraEditors.GridLookUpEdit gluStoreKind;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.GridLookUpEdit gluPickingType;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.GridLookUpEdit gluShelfTypeID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.LabelControl lbl_IsUsed;
        private DevExpress.XtraEditors.LabelControl lbl_IsFrozen;
        private DevExpress.XtraEditors.LabelControl lbl_CanMiscible;
        private DevExpress.XtraEditors.LabelControl lbl_FullCode;
        private DevExpress.XtraEditors.LabelControl lbl_CardID;
        private DevExpress.XtraEditors.LabelControl lbl_StoreLimit;
        private DevExpress.XtraEditors.LabelControl lbl_StoreKind;
        private DevExpress.XtraEditors.LabelControl lbl_PickingType;
        private DevExpress.XtraEditors.LabelControl lbl_AllowUsed;
        private DevExpress.XtraEditors.LabelControl lbl_Remark;
        private DevExpress.XtraEditors.LabelControl lbl_ExtentCode;
        private DevExpress.XtraEditors.LabelControl lbl_KindID;
        private DevExpress.XtraEditors.LabelControl lbl_ABCType;
        private DevExpress.XtraEditors.LabelControl lbl_StackLimit;
        private DevExpress.XtraEditors.LabelControl lbl_StorerTypeID;
        private DevExpress.XtraEditors.LabelControl lbl_ShelfTypeID;
        private DevExpress.XtraEditors.GridLookUpEdit gluCurrentStorerType;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private LookUpEdit lueBatchAddNumber;
        private DevExpress.XtraEditors.LabelControl lbl_PrefixCode;
        private DevExpress.XtraEditors.TextEdit txtPrefixCode;
        private DevExpress.XtraEditors.LabelControl lbl_Example;
        private DevExpress.XtraEditors.TextEdit txtExample;
        private DevExpress.XtraEditors.TextEdit txtParentID;
        private DevExpress.XtraEditors.GridLookUpEdit gluStockID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl lbl_ParentID;
        private DevExpress.XtraEditors.LabelControl lbl_StockID;
        /// <summary>
        /// The parent's StorerID, captured in the constructor. It is sent to the batch procedure as
        /// the parent of every generated location.
        /// </summary>
        private string pareneID = string.Empty;
        /// <summary>
        /// The parent location record. Its values seed the editors, and its Level decides the
        /// children's level (Level + 1).
        /// </summary>
        private Storer storer = new Storer();
        /// <summary>
        /// Holds 1 when the children are at the last level and 0 otherwise. InitFrom sets it, and
        /// it is passed as the final procedure argument.
        /// </summary>
        private int isStorer = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The call order matters. Controls must exist before lookups are bound, and lookups must
        /// have their data sources before InitFrom sets EditValues that have to match rows in them.
        /// storer and ruleLevel are assigned before InitFrom because InitFrom reads both.
        /// </summary>
        public StorerBatchAdd(Storer _storer, int treeLevel)
        {
            this.InitializeComponent();
            this.InitLookUpData();
            this.pareneID = _storer.StorerID;
            // Captions come from the module's resource lookup, so they replace the designer's
            // Chinese defaults at run time.
            this.Text = FrmBasWMS_GetRes.GetInfo("storerBatchAdd");
            this.grbDescribe.Text = FrmBasWMS_GetRes.GetInfo("cubagePara");
            this.lbl_PrefixCode.Text = FrmBasWMS_GetRes.GetInfo("PrefixCode");
            this.lbl_Example.Text = FrmBasWMS_GetRes.GetInfo("Example");
            this.lbl_NextStorer.Text = FrmBasWMS_GetRes.GetInfo("CurrentStorer");
            this.btnSubmit.Text = FrmBasWMS_GetRes.GetInfo("btnOK");
            this.btnCancel.Text = FrmBasWMS_GetRes.GetInfo("btnCancel");
            this.storer = _storer;
            this.ruleLevel = treeLevel;
            this.InitFrom();
        }

        /// <summary>
        /// Pre-fills the form from the parent so that the children inherit its settings by default.
        /// It also shows the parent's field captions on the labels.
        /// </summary>
        private void InitFrom()
        {
            this.gluStockID.EditValue = this.storer.StockID;
            this.gluStorerTypeID.EditValue = this.storer.StorerTypeID;
            this.gluStoreKind.EditValue = this.storer.StoreKind;
            this.gluShelfTypeID.EditValue = this.storer.ShelfTypeID;
            this.gluPickingType.EditValue = this.storer.PickingType;
            // An empty parent ExtentCode is shown as "0" instead of leaving the lookup blank. The
            // editor is read-only, so this value only reflects the parent.
            this.gluExtentCode.EditValue = ((this.storer.ExtentCode == string.Empty ? "0" : this.storer.ExtentCode));
            this.gluStackLimit.EditValue = this.storer.StackLimit;
            this.gluStoreLimit.EditValue = this.storer.StorerLimit;
            // The level lookup uses Seq as its key, so Level + 1 selects the code-rule row for the
            // children's level. For example, a parent at level 2 selects the rule with Seq 3.
            this.gluCurrentStorerType.EditValue = (this.storer.Level + 1);

            this.txtFullCode.Text = this.storer.FullCode;
            this.txtParentID.Text = this.storer.StorerID;

            //Lable
            this.lbl_ParentID.Text = this.storer.ParentIDText;
            this.lbl_StockID.Text = this.storer.StockIDText;
            this.lbl_ShelfTypeID.Text = this.storer.ShelfTypeIDText;
            this.lbl_PickingType.Text = this.storer.PickingTypeText;
            this.lbl_StorerTypeID.Text = this.storer.StorerTypeIDText;
            this.lbl_StoreKind.Text = this.storer.StoreKindText;
            this.lbl_StackLimit.Text = this.storer.StackLimitText;
            this.lbl_StoreLimit.Text = this.storer.StoreLimitText;
            this.lbl_ABCType.Text = this.storer.ABCTypeText;
            this.lbl_CardID.Text = this.storer.CardIDText;
            this.lbl_KindID.Text = this.storer.KindIDText;
            this.lbl_FullCode.Text = this.storer.FullCodeText;
            this.lbl_ExtentCode.Text = this.storer.ExtentCodeText;
            this.lbl_CanMiscible.Text = this.storer.CanMiscibleText;
            this.lbl_Remark.Text = this.storer.RemarkText;
            this.lbl_IsFrozen.Text = this.storer.IsFrozenText;
            this.lbl_AllowUsed.Text = this.storer.AllowUsedText;
            this.lbl_IsUsed.Text = this.storer.IsUsedText;
            this.lbl_Length.Text = this.storer.LengthText;
            this.lbl_Width.Text = this.storer.WidthText;
            this.lbl_High.Text = this.storer.HighText;
            this.lbl_Cubage.Text = this.storer.CubageText;

            //控制所属仓库只读
            if (this.storer.StockID.Trim() != string.Empty)
            {
                this.gluStockID.Properties.ReadOnly = true;
            }
            else
            {
                this.gluStockID.Properties.ReadOnly = false;
            }


            //设定当前储位层级
            if ((this.storer.Level + 1) == this.ruleLevel) //末阶层
            {
                this.lbl_StorerTypeID.ForeColor = System.Drawing.Color.DarkRed;
                this.lbl_StoreKind.ForeColor = System.Drawing.Color.DarkRed;

                this.isStorer = 1;
            }
            else
            {
                this.lbl_StorerTypeID.ForeColor = System.Drawing.Color.Black;
                this.lbl_StoreKind.ForeColor = System.Drawing.Color.Black;

                this.isStorer = 0;
            }
        }

        /// <summary>
        /// Binds every lookup editor to its source table with a filter expression, then builds the
        /// batch-count list. It runs before InitFrom, so the parent's values can select existing
        /// rows.
        /// </summary>
        private void InitLookUpData()
        {
            // The stock list is limited to used, storer-enabled stock objects. It also excludes
            // the one StockID formed by the company code plus a fixed suffix.
            FrmPublic.SetLookUpEdit(string.Empty, "Stock", this.gluStockID, "StockCode;StockName", "StockID", "StockName", "IsObject=1 And IsStorer=1 And AllowUsed='true' And StockID<>'" + FacPUB.SysParam.Company + "00000000'");

            // The SysState-based lookups are told apart only by StateFixFlag. The language prefix
            // picks the localized StateName column. ExtentCode passes StateID where the other
            // state lookups pass StateType.
            FrmPublic.SetLookUpEdit(string.Empty, "SysState", this.gluExtentCode, FacPUB.SysParam.SystemLanguage + "StateName", "StateID", FacPUB.SysParam.SystemLanguage + "StateName", "StateFixFlag='ExtentCode'");

            FrmPublic.SetLookUpEdit(string.Empty, "StorerType", this.gluStorerTypeID, "StorerTypeCode;StorerTypeName", "StorerTypeID", "StorerTypeName");
            FrmPublic.SetLookUpEdit(string.Empty, "ShelfType", this.gluShelfTypeID, "ShelfTypeCode;ShelfTypeName", "ShelfTypeID", "ShelfTypeName", "AllowUsed='true'");

            string theColumnName = FacPUB.SysParam.SystemLanguage + "StateName";
            //拣货类型 
            FrmPublic.SetLookUpEdit(string.Empty, "SysState", this.gluPickingType, theColumnName, "StateType", theColumnName, "StateFixFlag = 'PickingType' And AllowUsed='true'");
            //储位限制
            FrmPublic.SetLookUpEdit(string.Empty, "SysState", this.gluStoreLimit, theColumnName, "StateType", theColumnName, " StateFixFlag = 'StoreLimit' And AllowUsed='true'");
            //堆栈限制
            FrmPublic.SetLookUpEdit(string.Empty, "SysState", this.gluStackLimit, theColumnName, "StateType", theColumnName, " StateFixFlag = 'StackLimit' And AllowUsed='true'");
            //ABC类型 
            FrmPublic.SetLookUpEdit(string.Empty, "SysState", this.gluABCType, theColumnName, "StateType", theColumnName, " StateFixFlag = 'ABC' And AllowUsed='true'");
            //储位种类
            FrmPublic.SetLookUpEdit(string.Empty, "SysState", this.gluStoreKind, theColumnName, "StateType", theColumnName, " StateFixFlag = 'StoreKind' And AllowUsed='true'");

            FrmPublic.SetLookUpEdit(string.Empty, "Kind", this.gluKindID, "KindName", "KindID", "KindName", " AllowUsed='true'");
            FrmPublic.SetLookUpEdit(string.Empty, "Card", this.gluCardID, "CardName", "CardID", "CardName", " AllowUsed='true'");

            //设定储位层级名称
            FrmPublic.SetLookUpEdit(string.Empty, "StorerCodeRule", this.gluCurrentStorerType, "RlueCode;RlueName", "Seq", "RlueName"
                , " CompanyID = '" + FacPUB.SysParam.Company + "' And IsUsed = 1");

            // The batch count can be 1 through 99, because the loop stops before 100. The column
            // is added without a type, so it holds strings; that is why the default EditValue is
            // the string "2" and not the integer 2.
            System.Data.DataTable addNumberTable = new System.Data.DataTable();
            addNumberTable.Columns.Add("number");
            for (int i = 1; i < 100; i++)
            {
                System.Data.DataRow addNumberRow = addNumberTable.NewRow();
                addNumberRow["number"] = i.ToString();
                addNumberTable.Rows.Add(addNumberRow);
            }
            this.lueBatchAddNumber.Properties.ShowHeader = false;
            this.lueBatchAddNumber.Properties.DataSource = addNumberTable;
            this.lueBatchAddNumber.Properties.DisplayMember = "number";
            this.lueBatchAddNumber.Properties.ValueMember = "number";
            this.lueBatchAddNumber.EditValue = "2";
            this.lueBatchAddNumber.Properties.NullText = string.Empty;

            // New locations default to usable. The user can untick this box before confirming.
            this.chkAllowUsed.Checked = true;
        }

        //货架类型change
        private void gluShelfTypeID_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            // The shelf type sets the dimensions only while no storer type is selected. Once a
            // storer type is chosen, its dimensions take precedence and closing the shelf list
            // leaves them alone.
            if (this.gluStorerTypeID.EditValue == null || this.gluStorerTypeID.EditValue.ToString().Trim() == string.Empty)
            {
                if (e != null && e.Value != null)
                {
                    this.SetCubagePara(e.Value.ToString());
                }
                else
                {
                    // A cleared shelf selection resets all four dimensions to "0.00" through
                    // SetCubagePara.
                    this.SetCubagePara(string.Empty);
                }
            }
        }

        //储位类型change
        private void gluStorerTypeID_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            // When the storer type is cleared, the dimensions fall back to the current shelf type.
            // If no shelf type is chosen either, SetCubagePara receives an empty string and writes
            // zeros.
            if (e.Value == null)
            {
                string shelfTypeID = string.Empty;
                if (this.gluShelfTypeID.EditValue != null)
                {
                    shelfTypeID = this.gluShelfTypeID.EditValue.ToString();
                }

                this.SetCubagePara(shelfTypeID);
            }

            if (e != null && e.Value != null)
            {
                // Single quotes in the ID are doubled so that the value stays inside the SQL
                // string literal.
                string objSQL = "Select Length,Width,High,Cubage From SD_Bas_StorerType Where StorerTypeID = '" + e.Value.ToString().Trim().Replace("'", "''") + "'";
                System.Data.DataTable dt = FacPUB.Wordbook.ExecutQuery(objSQL);

                if (dt.Rows.Count > 0)
                {
                    string length = dt.Rows[0]["Length"].ToString();
                    string width = dt.Rows[0]["Width"].ToString();
                    string high = dt.Rows[0]["High"].ToString();
                    string cubage = dt.Rows[0]["Cubage"].ToString();
                    // Keeps two digits after the decimal point. For example, "12.3456" has the dot
                    // at index 2, so Substring(0, 5) gives "12.34".
                    txtLength.Text = length.Substring(0, length.IndexOf(".") + 3);
                    txtWidth.Text = width.Substring(0, width.IndexOf(".") + 3);
                    txtHigh.Text = high.Substring(0, high.IndexOf(".") + 3);
                    txtCubage.Text = cubage.Substring(0, cubage.IndexOf(".") + 3);
                }
            }
        }

        //设定储位容积参数
        private void SetCubagePara(string shelfTypeID)
        {
            // The shared fallback used by both CloseUp handlers. An empty ID writes zeros, and a
            // missing row leaves the current figures unchanged.
            if (shelfTypeID != string.Empty)
            {
                string objSQL = "Select Length,Width,High,Cubage From SD_Bas_ShelfType Where ShelfTypeID = '" + shelfTypeID.Replace("'", "''") + "'";
                System.Data.DataTable dt = FacPUB.Wordbook.ExecutQuery(objSQL);

                if (dt.Rows.Count > 0)
                {
                    string length = dt.Rows[0]["Length"].ToString();
                    string width = dt.Rows[0]["Width"].ToString();
                    string high = dt.Rows[0]["High"].ToString();
                    string cubage = dt.Rows[0]["Cubage"].ToString();
                    // Uses the same two-decimal cut as the storer-type handler: "100.0000" has the
                    // dot at index 3, so Substring(0, 6) gives "100.00".
                    txtLength.Text = length.Substring(0, length.IndexOf(".") + 3);
                    txtWidth.Text = width.Substring(0, width.IndexOf(".") + 3);
                    txtHigh.Text = high.Substring(0, high.IndexOf(".") + 3);
                    txtCubage.Text = cubage.Substring(0, cubage.IndexOf(".") + 3);
                }
            }
            else
            {
                this.txtLength.Text = "0.00";
                this.txtWidth.Text = "0.00";
                this.txtHigh.Text = "0.00";
                this.txtCubage.Text = "0.00";
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //确定：批量新增储位
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Stock is checked first because the procedure call below reads gluStockID.EditValue
            // without a null check.
            if (this.gluStockID.EditValue == null)
            {
                CommonCls.HKMessageBox.Show(lbl_StockID.Text + CommonCls.HKMsgInfo.GetResString(HKTipInfo.Empty), FrmPUB.FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.gluStockID.Focus();
            }
            else
            {
                // Storer type and store kind are required only at the last level, the same
                // condition that colored their labels in InitFrom. The checks read the displayed
                // Text, so a value whose text shows blank is rejected.
                if (this.storer.Level + 1 == this.ruleLevel)
                {
                    if (this.gluStorerTypeID.Text.Trim() == string.Empty)
                    {
                        CommonCls.HKMessageBox.Show(lbl_StorerTypeID.Text + CommonCls.HKMsgInfo.GetResString(HKTipInfo.Empty), FrmPUB.FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.gluStorerTypeID.Focus();
                        return;
                    }

                    if (this.gluStoreKind.Text.Trim() == string.Empty)
                    {
                        CommonCls.HKMessageBox.Show(lbl_StoreKind.Text + CommonCls.HKMsgInfo.GetResString(HKTipInfo.Empty), FrmPUB.FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.gluStoreKind.Focus();
                        return;
                    }
                }

                DialogResult dr;
                dr = CommonCls.HKMessageBox.Show(FrmBasWMS_GetRes.GetInfo("SureBatchAdd")
                    , FrmPUB.FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                // Declining the confirmation sets the inherited state field to "-1" and leaves the
                // form open, with nothing written.
                if (dr == DialogResult.Cancel)
                {
                    this.state = "-1";
                }
                else
                {
                    string shelfTypeID = string.Empty;
                    string storerTypeID = string.Empty;
                    string aBCType = string.Empty;
                    string pickingType = string.Empty;
                    string storeKind = string.Empty;
                    string storerLimit = string.Empty;
                    string cardID = string.Empty;
                    string kindID = string.Empty;
                    string stackLimit = string.Empty;

                    // The length of the serial pattern text, for example 3 for "001". It is sent
                    // to the procedure as a separate argument next to the pattern itself.
                    int prefixLength = this.txtExample.Text.Length;

                    // Each optional lookup becomes an empty string when nothing is selected, so
                    // the procedure receives '' and never the text "null".
                    if (this.gluShelfTypeID.EditValue != null)
                    {
                        shelfTypeID = this.gluShelfTypeID.EditValue.ToString().Trim();
                    }
                    if (this.gluStorerTypeID.EditValue != null)
                    {
                        storerTypeID = this.gluStorerTypeID.EditValue.ToString().Trim();
                    }
                    if (this.gluABCType.EditValue != null)
                    {
                        aBCType = this.gluABCType.EditValue.ToString().Trim();
                    }
                    if (this.gluPickingType.EditValue != null)
                    {
                        pickingType = this.gluPickingType.EditValue.ToString().Trim();
                    }
                    if (this.gluStoreKind.EditValue != null)
                    {
                        storeKind = this.gluStoreKind.EditValue.ToString().Trim();
                    }
                    if (this.gluStoreLimit.EditValue != null)
                    {
                        storerLimit = this.gluStoreLimit.EditValue.ToString().Trim();
                    }
                    if (this.gluCardID.EditValue != null)
                    {
                        cardID = this.gluCardID.EditValue.ToString().Trim();
                    }
                    if (this.gluKindID.EditValue != null)
                    {
                        kindID = this.gluKindID.EditValue.ToString().Trim();
                    }
                    if (this.gluStackLimit.EditValue != null)
                    {
                        stackLimit = this.gluStackLimit.EditValue.ToString().Trim();
                    }

                    // Finds the display name of the children's level by joining NextStorer state
                    // rows to this company's active code rule whose Seq is Level + 1.
                    string theColumnName = FacPUB.SysParam.SystemLanguage + "StateName";
                    string sql = "Select " + theColumnName + " From Sys_State S,Wms_Bas_StorerCodeRule R "
  + " Where S. StateFixFlag = 'NextStorer' And S.StateType = R.RlueCode "
  + " And R.CompanyID = '" + FacPUB.SysParam.Company + "' And R.IsUsed = 1 And R.Seq = " + (this.storer.Level + 1) + "";
                    object objNextStorerDesc = FacPUB.Wordbook.ExecuteScalar(sql);
                    string nextStorerDesc = string.Empty;
                    // A null or blank result leaves nextStorerDesc as an empty string, which is
                    // then sent as ''.
                    if (objNextStorerDesc != null && objNextStorerDesc.ToString().Trim() != string.Empty)
                    {
                        nextStorerDesc = objNextStorerDesc.ToString().Trim();
                    }

                    try
                    {
                        // The count comes from the 1 to 99 list. A failed parse throws inside the
                        // try, so the catch below reports it like any procedure error.
                        int batchAddNumber = int.Parse(this.lueBatchAddNumber.Text.Trim());
                        // The arguments are positional, so their order must match the procedure's
                        // parameter list. Text values are quoted with single quotes doubled. Blank
                        // dimensions are sent as '0'. The checkboxes render as bare True or False
                        // from bool.ToString(). For example, prefix "A", pattern "001" and count 3
                        // produce "...,'A','001',3,3,1,...".
                        string sqlAdd = "Exec spWMS_StorerBatchAdd '" + FacPUB.SysParam.Company + "'"
+ ",'" + this.gluStockID.EditValue.ToString().Replace("'", "''") + "'"
+ ",'" + this.txtPrefixCode.Text.Replace("'", "''") + "'"
+ ",'" + this.txtExample.Text.Replace("'", "''") + "'"
+ "," + batchAddNumber.ToString() + ""
+ "," + prefixLength + ",1"
+ ",'" + nextStorerDesc.Replace("'", "''") + "','" + pareneID.Replace("'", "''") + "','" + shelfTypeID.Replace("'", "''") + "','" + storerTypeID.Replace("'", "''") + "'"
+ ",'" + (this.txtLength.Text.Trim() == "" ? "0" : this.txtLength.Text.Trim().Replace("'", "''")) + "'"
+ ",'" + (this.txtWidth.Text.Trim() == "" ? "0" : this.txtWidth.Text.Trim().Replace("'", "''")) + "'"
+ ",'" + (this.txtHigh.Text.Trim() == "" ? "0" : this.txtHigh.Text.Trim().Replace("'", "''")) + "'"
+ ",'" + (this.txtCubage.Text.Trim() == "" ? "0" : this.txtCubage.Text.Trim().Replace("'", "''")) + "'"
+ ",'" + aBCType.Replace("'", "''") + "','" + pickingType.Replace("'", "''") + "','" + storeKind.Replace("'", "''") + "','" + storerLimit.Replace("'", "''") + "','" + cardID.Replace("'", "''") + "','" + kindID.Replace("'", "''") + "'"
+ "," + chkCanMiscible.Checked.ToString()
+ "," + chkIsFrozen.Checked.ToString()
+ "," + chkIsUsed.Checked.ToString()
+ ",'" + txtRemark.Text.Replace("'", "''") + "'"
+ "," + chkAllowUsed.Checked.ToString()
+ ",'" + stackLimit.Replace("'", "''") + "'"
+ "," + this.isStorer + "";
                        // The scalar result is ignored, and success is assumed when no exception
                        // is raised. The form stays open afterwards.
                        FacPUB.Wordbook.ExecuteScalar(sqlAdd);
                        CommonCls.HKMessageBox.Show(FrmBasWMS_GetRes.GetInfo("BatchAddStorerSuccess")
                            , FrmPUB.FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (System.Exception ex)
                    {
                        // Shows the exception text under the failure caption and returns, so the
                        // entered values stay on screen for another attempt.
                        DevExpress.XtraEditors.XtraMessageBox.Show(FrmBasWMS_GetRes.GetInfo("BatchAddWrong") + "\n" + ex.Message
                            , FrmPUB.FrmGetRes.GetInfo("TitleInfo1"));
                        return;
                    }
                }
            }
        }

        private void rdoGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on every shelf-type value change, whether or not a storer type is selected. Unlike
        /// the CloseUp path, it writes the raw column text with no two-decimal cut. A null new
        /// value changes nothing.
        /// </summary>
        private void gluShelfTypeID_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e != null && e.NewValue != null)
            {
                string objSQL = "Select Length,Width,High,Cubage From SD_Bas_ShelfType Where ShelfTypeID = '" + e.NewValue.ToString().Trim().Replace("'", "''") + "'";
                System.Data.DataTable dt = FacPUB.Wordbook.ExecutQuery(objSQL);

                if (dt.Rows.Count > 0)
                {
                    txtLength.Text = dt.Rows[0]["Length"].ToString();
                    txtWidth.Text = dt.Rows[0]["Width"].ToString();
                    txtHigh.Text = dt.Rows[0]["High"].ToString();
                    txtCubage.Text = dt.Rows[0]["Cubage"].ToString();
                }
            }
        }

        /// <summary>
        /// The storer-type counterpart of the handler above. It copies the raw Length, Width, High
        /// and Cubage text for the incoming ID, and a null value leaves the boxes as they are.
        /// </summary>
        private void gluStorerTypeID_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e != null && e.NewValue != null)
            {
                string objSQL = "Select Length,Width,High,Cubage From SD_Bas_StorerType Where "
                     + " StorerTypeID= '" + e.NewValue.ToString().Trim().Replace("'", "''") + "'";
                System.Data.DataTable dt = FacPUB.Wordbook.ExecutQuery(objSQL);

                if (dt.Rows.Count > 0)
                {
                    this.txtLength.Text = dt.Rows[0]["Length"].ToString();
                    this.txtWidth.Text = dt.Rows[0]["Width"].ToString();
                    this.txtHigh.Text = dt.Rows[0]["High"].ToString();
                    this.txtCubage.Text = dt.Rows[0]["Cubage"].ToString();
                }
            }
        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control. It wires only the two buttons, plus CloseUp and
        /// EditValueChanging on the shelf-type and storer-type lookups. The dimension boxes, full
        /// code, parent ID and level lookup are read-only, and the prefix text is limited to 17
        /// characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_NextStorer = new DevExpress.XtraEditors.LabelControl();
            this.lbl_BatchAddNumber = new DevExpress.XtraEditors.LabelControl();
            this.btnSubmit = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.grbDescribe = new System.Windows.Forms.GroupBox();
            this.lbl_Cubage = new System.Windows.Forms.Label();
            this.lbl_High = new System.Windows.Forms.Label();
            this.lbl_Width = new System.Windows.Forms.Label();
            this.lbl_Length = new System.Windows.Forms.Label();
            this.lbl_3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.txtCubage = new DevExpress.XtraEditors.TextEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.txtHigh = new DevExpress.XtraEditors.TextEdit();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.txtWidth = new DevExpress.XtraEditors.TextEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.txtLength = new DevExpress.XtraEditors.TextEdit();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.chkAllowUsed = new DevExpress.XtraEditors.CheckEdit();
            this.chkIsUsed = new DevExpress.XtraEditors.CheckEdit();
            this.chkIsFrozen = new DevExpress.XtraEditors.CheckEdit();
            this.chkCanMiscible = new DevExpress.XtraEditors.CheckEdit();
            this.gluExtentCode = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.txtFullCode = new DevExpress.XtraEditors.TextEdit();
            this.gluKindID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit6View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluCardID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluABCType = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluStackLimit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluStoreLimit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit3View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluStorerTypeID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluStoreKind = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluPickingType = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluShelfTypeID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lbl_IsUsed = new DevExpress.XtraEditors.LabelControl();
            this.lbl_IsFrozen = new DevExpress.XtraEditors.LabelControl();
            this.lbl_CanMiscible = new DevExpress.XtraEditors.LabelControl();
            this.lbl_FullCode = new DevExpress.XtraEditors.LabelControl();
            this.lbl_CardID = new DevExpress.XtraEditors.LabelControl();
            this.lbl_StoreLimit = new DevExpress.XtraEditors.LabelControl();
            this.lbl_StoreKind = new DevExpress.XtraEditors.LabelControl();
            this.lbl_PickingType = new DevExpress.XtraEditors.LabelControl();
            this.lbl_AllowUsed = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Remark = new DevExpress.XtraEditors.LabelControl();
            this.lbl_ExtentCode = new DevExpress.XtraEditors.LabelControl();
            this.lbl_KindID = new DevExpress.XtraEditors.LabelControl();
            this.lbl_ABCType = new DevExpress.XtraEditors.LabelControl();
            this.lbl_StackLimit = new DevExpress.XtraEditors.LabelControl();
            this.lbl_StorerTypeID = new DevExpress.XtraEditors.LabelControl();
            this.lbl_ShelfTypeID = new DevExpress.XtraEditors.LabelControl();
            this.gluCurrentStorerType = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView9 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lueBatchAddNumber = new DevExpress.XtraEditors.LookUpEdit();
            this.lbl_PrefixCode = new DevExpress.XtraEditors.LabelControl();
            this.txtPrefixCode = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Example = new DevExpress.XtraEditors.LabelControl();
            this.txtExample = new DevExpress.XtraEditors.TextEdit();
            this.txtParentID = new DevExpress.XtraEditors.TextEdit();
            this.gluStockID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lbl_ParentID = new DevExpress.XtraEditors.LabelControl();
            this.lbl_StockID = new DevExpress.XtraEditors.LabelControl();
            this.grbDescribe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCubage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHigh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowUsed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsUsed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsFrozen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCanMiscible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluExtentCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluKindID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit6View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluCardID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluABCType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluStackLimit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluStoreLimit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit3View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluStorerTypeID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluStoreKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluPickingType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluShelfTypeID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluCurrentStorerType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBatchAddNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrefixCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExample.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtParentID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluStockID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            this.SuspendLayout();

            this.lbl_NextStorer.Location = new System.Drawing.Point(15, 38);
            this.lbl_NextStorer.Name = "lbl_NextStorer";
            this.lbl_NextStorer.Size = new System.Drawing.Size(48, 14);
            this.lbl_NextStorer.TabIndex = 4;
            this.lbl_NextStorer.Text = "当前级别";

            this.lbl_BatchAddNumber.Location = new System.Drawing.Point(317, 39);
            this.lbl_BatchAddNumber.Name = "lbl_BatchAddNumber";
            this.lbl_BatchAddNumber.Size = new System.Drawing.Size(72, 14);
            this.lbl_BatchAddNumber.TabIndex = 6;
            this.lbl_BatchAddNumber.Text = "批量生成个数";

            this.btnSubmit.Location = new System.Drawing.Point(422, 343);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 26;
            this.btnSubmit.Text = "确定";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);

            this.btnCancel.Location = new System.Drawing.Point(535, 343);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.grbDescribe.Controls.Add(this.lbl_Cubage);
            this.grbDescribe.Controls.Add(this.lbl_High);
            this.grbDescribe.Controls.Add(this.lbl_Width);
            this.grbDescribe.Controls.Add(this.lbl_Length);
            this.grbDescribe.Controls.Add(this.lbl_3);
            this.grbDescribe.Controls.Add(this.labelControl21);
            this.grbDescribe.Controls.Add(this.txtCubage);
            this.grbDescribe.Controls.Add(this.labelControl22);
            this.grbDescribe.Controls.Add(this.txtHigh);
            this.grbDescribe.Controls.Add(this.labelControl23);
            this.grbDescribe.Controls.Add(this.txtWidth);
            this.grbDescribe.Controls.Add(this.labelControl24);
            this.grbDescribe.Controls.Add(this.txtLength);
            this.grbDescribe.Location = new System.Drawing.Point(15, 293);
            this.grbDescribe.Name = "grbDescribe";
            this.grbDescribe.Size = new System.Drawing.Size(610, 45);
            this.grbDescribe.TabIndex = 448;
            this.grbDescribe.TabStop = false;
            this.grbDescribe.Text = "容積參數";

            this.lbl_Cubage.AutoSize = true;
            this.lbl_Cubage.Location = new System.Drawing.Point(451, 20);
            this.lbl_Cubage.Name = "lbl_Cubage";
            this.lbl_Cubage.Size = new System.Drawing.Size(41, 12);
            this.lbl_Cubage.TabIndex = 28;
            this.lbl_Cubage.Text = "label2";

            this.lbl_High.AutoSize = true;
            this.lbl_High.Location = new System.Drawing.Point(305, 20);
            this.lbl_High.Name = "lbl_High";
            this.lbl_High.Size = new System.Drawing.Size(41, 12);
            this.lbl_High.TabIndex = 27;
            this.lbl_High.Text = "label1";

            this.lbl_Width.AutoSize = true;
            this.lbl_Width.Location = new System.Drawing.Point(155, 20);
            this.lbl_Width.Name = "lbl_Width";
            this.lbl_Width.Size = new System.Drawing.Size(41, 12);
            this.lbl_Width.TabIndex = 26;
            this.lbl_Width.Text = "label1";

            this.lbl_Length.AutoSize = true;
            this.lbl_Length.Location = new System.Drawing.Point(6, 19);
            this.lbl_Length.Name = "lbl_Length";
            this.lbl_Length.Size = new System.Drawing.Size(41, 12);
            this.lbl_Length.TabIndex = 25;
            this.lbl_Length.Text = "label1";

            this.lbl_3.Appearance.Font = new System.Drawing.Font("Tahoma", 6F);
            this.lbl_3.Appearance.Options.UseFont = true;
            this.lbl_3.Location = new System.Drawing.Point(594, 15);
            this.lbl_3.Name = "lbl_3";
            this.lbl_3.Size = new System.Drawing.Size(4, 10);
            this.lbl_3.TabIndex = 12;
            this.lbl_3.Tag = "999";
            this.lbl_3.Text = "3";

            this.labelControl21.Location = new System.Drawing.Point(577, 18);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(16, 14);
            this.labelControl21.TabIndex = 11;
            this.labelControl21.Tag = "999";
            this.labelControl21.Text = "CM";

            this.txtCubage.Location = new System.Drawing.Point(495, 15);
            this.txtCubage.Name = "txtCubage";
            this.txtCubage.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtCubage.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtCubage.Properties.ReadOnly = true;
            this.txtCubage.Size = new System.Drawing.Size(80, 21);
            this.txtCubage.TabIndex = 25;
            this.txtCubage.TabStop = false;

            this.labelControl22.Location = new System.Drawing.Point(429, 18);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(16, 14);
            this.labelControl22.TabIndex = 8;
            this.labelControl22.Tag = "999";
            this.labelControl22.Text = "CM";

            this.txtHigh.Location = new System.Drawing.Point(347, 15);
            this.txtHigh.Name = "txtHigh";
            this.txtHigh.Properties.ReadOnly = true;
            this.txtHigh.Size = new System.Drawing.Size(80, 21);
            this.txtHigh.TabIndex = 24;
            this.txtHigh.TabStop = false;

            this.labelControl23.Location = new System.Drawing.Point(280, 18);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(16, 14);
            this.labelControl23.TabIndex = 5;
            this.labelControl23.Tag = "999";
            this.labelControl23.Text = "CM";

            this.txtWidth.Location = new System.Drawing.Point(198, 15);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Properties.ReadOnly = true;
            this.txtWidth.Size = new System.Drawing.Size(80, 21);
            this.txtWidth.TabIndex = 23;
            this.txtWidth.TabStop = false;

            this.labelControl24.Location = new System.Drawing.Point(131, 18);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(16, 14);
            this.labelControl24.TabIndex = 2;
            this.labelControl24.Tag = "999";
            this.labelControl24.Text = "CM";

            this.txtLength.Location = new System.Drawing.Point(49, 15);
            this.txtLength.Name = "txtLength";
            this.txtLength.Properties.ReadOnly = true;
            this.txtLength.Size = new System.Drawing.Size(80, 21);
            this.txtLength.TabIndex = 22;
            this.txtLength.TabStop = false;

            this.txtRemark.Location = new System.Drawing.Point(100, 244);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(180, 21);
            this.txtRemark.TabIndex = 18;

            this.chkAllowUsed.Location = new System.Drawing.Point(100, 270);
            this.chkAllowUsed.Name = "chkAllowUsed";
            this.chkAllowUsed.Properties.Caption = "";
            this.chkAllowUsed.Size = new System.Drawing.Size(75, 19);
            this.chkAllowUsed.TabIndex = 20;

            this.chkIsUsed.Location = new System.Drawing.Point(404, 270);
            this.chkIsUsed.Name = "chkIsUsed";
            this.chkIsUsed.Properties.Caption = "";
            this.chkIsUsed.Properties.ReadOnly = true;
            this.chkIsUsed.Size = new System.Drawing.Size(75, 19);
            this.chkIsUsed.TabIndex = 21;

            this.chkIsFrozen.Location = new System.Drawing.Point(404, 244);
            this.chkIsFrozen.Name = "chkIsFrozen";
            this.chkIsFrozen.Properties.Caption = "";
            this.chkIsFrozen.Size = new System.Drawing.Size(75, 19);
            this.chkIsFrozen.TabIndex = 19;

            this.chkCanMiscible.Location = new System.Drawing.Point(404, 218);
            this.chkCanMiscible.Name = "chkCanMiscible";
            this.chkCanMiscible.Properties.Caption = "";
            this.chkCanMiscible.Size = new System.Drawing.Size(75, 19);
            this.chkCanMiscible.TabIndex = 17;

            this.gluExtentCode.Location = new System.Drawing.Point(100, 218);
            this.gluExtentCode.Name = "gluExtentCode";
            this.gluExtentCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluExtentCode.Properties.NullText = "";
            this.gluExtentCode.Properties.ReadOnly = true;
            this.gluExtentCode.Properties.View = this.gridView7;
            this.gluExtentCode.Size = new System.Drawing.Size(180, 21);
            this.gluExtentCode.TabIndex = 16;

            this.gridView7.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView7.Name = "gridView7";
            this.gridView7.OptionsCustomization.AllowColumnMoving = false;
            this.gridView7.OptionsCustomization.AllowFilter = false;
            this.gridView7.OptionsCustomization.AllowGroup = false;
            this.gridView7.OptionsMenu.EnableColumnMenu = false;
            this.gridView7.OptionsMenu.EnableFooterMenu = false;
            this.gridView7.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView7.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView7.OptionsView.ShowGroupPanel = false;

            this.txtFullCode.Location = new System.Drawing.Point(404, 192);
            this.txtFullCode.Name = "txtFullCode";
            this.txtFullCode.Properties.ReadOnly = true;
            this.txtFullCode.Size = new System.Drawing.Size(180, 21);
            this.txtFullCode.TabIndex = 14;
            this.txtFullCode.TabStop = false;

            this.gluKindID.Location = new System.Drawing.Point(100, 192);
            this.gluKindID.Name = "gluKindID";
            this.gluKindID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluKindID.Properties.View = this.gridLookUpEdit6View;
            this.gluKindID.Size = new System.Drawing.Size(180, 21);
            this.gluKindID.TabIndex = 15;

            this.gridLookUpEdit6View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit6View.Name = "gridLookUpEdit6View";
            this.gridLookUpEdit6View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit6View.OptionsView.ShowGroupPanel = false;

            this.gluCardID.Location = new System.Drawing.Point(404, 166);
            this.gluCardID.Name = "gluCardID";
            this.gluCardID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluCardID.Properties.View = this.gridView6;
            this.gluCardID.Size = new System.Drawing.Size(180, 21);
            this.gluCardID.TabIndex = 14;

            this.gridView6.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView6.Name = "gridView6";
            this.gridView6.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView6.OptionsView.ShowGroupPanel = false;

            this.gluABCType.Location = new System.Drawing.Point(100, 167);
            this.gluABCType.Name = "gluABCType";
            this.gluABCType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluABCType.Properties.View = this.gridView5;
            this.gluABCType.Size = new System.Drawing.Size(180, 21);
            this.gluABCType.TabIndex = 13;

            this.gridView5.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView5.OptionsView.ShowGroupPanel = false;

            this.gluStackLimit.Location = new System.Drawing.Point(100, 141);
            this.gluStackLimit.Name = "gluStackLimit";
            this.gluStackLimit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluStackLimit.Properties.View = this.gridView8;
            this.gluStackLimit.Size = new System.Drawing.Size(180, 21);
            this.gluStackLimit.TabIndex = 11;

            this.gridView8.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView8.Name = "gridView8";
            this.gridView8.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView8.OptionsView.ShowGroupPanel = false;

            this.gluStoreLimit.Location = new System.Drawing.Point(404, 140);
            this.gluStoreLimit.Name = "gluStoreLimit";
            this.gluStoreLimit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluStoreLimit.Properties.View = this.gridLookUpEdit3View;
            this.gluStoreLimit.Size = new System.Drawing.Size(180, 21);
            this.gluStoreLimit.TabIndex = 12;

            this.gridLookUpEdit3View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit3View.Name = "gridLookUpEdit3View";
            this.gridLookUpEdit3View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit3View.OptionsView.ShowGroupPanel = false;

            this.gluStorerTypeID.Location = new System.Drawing.Point(100, 114);
            this.gluStorerTypeID.Name = "gluStorerTypeID";
            this.gluStorerTypeID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluStorerTypeID.Properties.NullText = "";
            this.gluStorerTypeID.Properties.View = this.gridView4;
            this.gluStorerTypeID.Size = new System.Drawing.Size(180, 21);
            this.gluStorerTypeID.TabIndex = 9;
            this.gluStorerTypeID.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.gluStorerTypeID_CloseUp);
            this.gluStorerTypeID.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.gluStorerTypeID_EditValueChanging);

            this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsCustomization.AllowColumnMoving = false;
            this.gridView4.OptionsCustomization.AllowFilter = false;
            this.gridView4.OptionsCustomization.AllowGroup = false;
            this.gridView4.OptionsMenu.EnableColumnMenu = false;
            this.gridView4.OptionsMenu.EnableFooterMenu = false;
            this.gridView4.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ShowAutoFilterRow = true;
            this.gridView4.OptionsView.ShowGroupPanel = false;

            this.gluStoreKind.Location = new System.Drawing.Point(404, 114);
            this.gluStoreKind.Name = "gluStoreKind";
            this.gluStoreKind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluStoreKind.Properties.View = this.gridView2;
            this.gluStoreKind.Size = new System.Drawing.Size(180, 21);
            this.gluStoreKind.TabIndex = 10;

            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;

            this.gluPickingType.Location = new System.Drawing.Point(404, 88);
            this.gluPickingType.Name = "gluPickingType";
            this.gluPickingType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluPickingType.Properties.View = this.gridView1;
            this.gluPickingType.Size = new System.Drawing.Size(180, 21);
            this.gluPickingType.TabIndex = 8;

            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;

            this.gluShelfTypeID.Location = new System.Drawing.Point(100, 88);
            this.gluShelfTypeID.Name = "gluShelfTypeID";
            this.gluShelfTypeID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluShelfTypeID.Properties.NullText = "";
            this.gluShelfTypeID.Properties.View = this.gridView3;
            this.gluShelfTypeID.Size = new System.Drawing.Size(180, 21);
            this.gluShelfTypeID.TabIndex = 7;
            this.gluShelfTypeID.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.gluShelfTypeID_CloseUp);
            this.gluShelfTypeID.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.gluShelfTypeID_EditValueChanging);

            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsCustomization.AllowColumnMoving = false;
            this.gridView3.OptionsCustomization.AllowFilter = false;
            this.gridView3.OptionsCustomization.AllowGroup = false;
            this.gridView3.OptionsMenu.EnableColumnMenu = false;
            this.gridView3.OptionsMenu.EnableFooterMenu = false;
            this.gridView3.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowAutoFilterRow = true;
            this.gridView3.OptionsView.ShowGroupPanel = false;

            this.lbl_IsUsed.Location = new System.Drawing.Point(317, 272);
            this.lbl_IsUsed.Name = "lbl_IsUsed";
            this.lbl_IsUsed.Size = new System.Drawing.Size(36, 14);
            this.lbl_IsUsed.TabIndex = 421;
            this.lbl_IsUsed.Text = "已使用";

            this.lbl_IsFrozen.Location = new System.Drawing.Point(317, 247);
            this.lbl_IsFrozen.Name = "lbl_IsFrozen";
            this.lbl_IsFrozen.Size = new System.Drawing.Size(48, 14);
            this.lbl_IsFrozen.TabIndex = 420;
            this.lbl_IsFrozen.Text = "是否冻结";

            this.lbl_CanMiscible.Location = new System.Drawing.Point(317, 221);
            this.lbl_CanMiscible.Name = "lbl_CanMiscible";
            this.lbl_CanMiscible.Size = new System.Drawing.Size(48, 14);
            this.lbl_CanMiscible.TabIndex = 423;
            this.lbl_CanMiscible.Text = "允许混放";

            this.lbl_FullCode.Location = new System.Drawing.Point(317, 195);
            this.lbl_FullCode.Name = "lbl_FullCode";
            this.lbl_FullCode.Size = new System.Drawing.Size(60, 14);
            this.lbl_FullCode.TabIndex = 422;
            this.lbl_FullCode.Text = "储位全编号";

            this.lbl_CardID.Location = new System.Drawing.Point(317, 169);
            this.lbl_CardID.Name = "lbl_CardID";
            this.lbl_CardID.Size = new System.Drawing.Size(48, 14);
            this.lbl_CardID.TabIndex = 417;
            this.lbl_CardID.Text = "存放品牌";

            this.lbl_StoreLimit.Location = new System.Drawing.Point(317, 143);
            this.lbl_StoreLimit.Name = "lbl_StoreLimit";
            this.lbl_StoreLimit.Size = new System.Drawing.Size(48, 14);
            this.lbl_StoreLimit.TabIndex = 416;
            this.lbl_StoreLimit.Text = "储位限制";

            this.lbl_StoreKind.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbl_StoreKind.Appearance.Options.UseForeColor = true;
            this.lbl_StoreKind.Location = new System.Drawing.Point(317, 117);
            this.lbl_StoreKind.Name = "lbl_StoreKind";
            this.lbl_StoreKind.Size = new System.Drawing.Size(48, 14);
            this.lbl_StoreKind.TabIndex = 419;
            this.lbl_StoreKind.Text = "储位种类";

            this.lbl_PickingType.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbl_PickingType.Appearance.Options.UseForeColor = true;
            this.lbl_PickingType.Location = new System.Drawing.Point(317, 91);
            this.lbl_PickingType.Name = "lbl_PickingType";
            this.lbl_PickingType.Size = new System.Drawing.Size(48, 14);
            this.lbl_PickingType.TabIndex = 418;
            this.lbl_PickingType.Text = "拣货类型";

            this.lbl_AllowUsed.Location = new System.Drawing.Point(15, 272);
            this.lbl_AllowUsed.Name = "lbl_AllowUsed";
            this.lbl_AllowUsed.Size = new System.Drawing.Size(48, 14);
            this.lbl_AllowUsed.TabIndex = 429;
            this.lbl_AllowUsed.Text = "允许使用";

            this.lbl_Remark.Location = new System.Drawing.Point(15, 247);
            this.lbl_Remark.Name = "lbl_Remark";
            this.lbl_Remark.Size = new System.Drawing.Size(24, 14);
            this.lbl_Remark.TabIndex = 428;
            this.lbl_Remark.Text = "备注";

            this.lbl_ExtentCode.Location = new System.Drawing.Point(15, 221);
            this.lbl_ExtentCode.Name = "lbl_ExtentCode";
            this.lbl_ExtentCode.Size = new System.Drawing.Size(48, 14);
            this.lbl_ExtentCode.TabIndex = 431;
            this.lbl_ExtentCode.Text = "区域类型";

            this.lbl_KindID.Location = new System.Drawing.Point(15, 195);
            this.lbl_KindID.Name = "lbl_KindID";
            this.lbl_KindID.Size = new System.Drawing.Size(48, 14);
            this.lbl_KindID.TabIndex = 430;
            this.lbl_KindID.Text = "存放种类";

            this.lbl_ABCType.Location = new System.Drawing.Point(15, 169);
            this.lbl_ABCType.Name = "lbl_ABCType";
            this.lbl_ABCType.Size = new System.Drawing.Size(46, 14);
            this.lbl_ABCType.TabIndex = 425;
            this.lbl_ABCType.Text = "ABC分类";

            this.lbl_StackLimit.Location = new System.Drawing.Point(15, 143);
            this.lbl_StackLimit.Name = "lbl_StackLimit";
            this.lbl_StackLimit.Size = new System.Drawing.Size(48, 14);
            this.lbl_StackLimit.TabIndex = 424;
            this.lbl_StackLimit.Tag = "999";
            this.lbl_StackLimit.Text = "堆栈限制";

            this.lbl_StorerTypeID.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbl_StorerTypeID.Appearance.Options.UseForeColor = true;
            this.lbl_StorerTypeID.Location = new System.Drawing.Point(15, 117);
            this.lbl_StorerTypeID.Name = "lbl_StorerTypeID";
            this.lbl_StorerTypeID.Size = new System.Drawing.Size(48, 14);
            this.lbl_StorerTypeID.TabIndex = 427;
            this.lbl_StorerTypeID.Text = "储位类型";

            this.lbl_ShelfTypeID.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbl_ShelfTypeID.Appearance.Options.UseForeColor = true;
            this.lbl_ShelfTypeID.Location = new System.Drawing.Point(15, 91);
            this.lbl_ShelfTypeID.Name = "lbl_ShelfTypeID";
            this.lbl_ShelfTypeID.Size = new System.Drawing.Size(48, 14);
            this.lbl_ShelfTypeID.TabIndex = 426;
            this.lbl_ShelfTypeID.Text = "货架类型";

            this.gluCurrentStorerType.Location = new System.Drawing.Point(100, 36);
            this.gluCurrentStorerType.Name = "gluCurrentStorerType";
            this.gluCurrentStorerType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluCurrentStorerType.Properties.NullText = "";
            this.gluCurrentStorerType.Properties.ReadOnly = true;
            this.gluCurrentStorerType.Properties.View = this.gridView9;
            this.gluCurrentStorerType.Size = new System.Drawing.Size(180, 21);
            this.gluCurrentStorerType.TabIndex = 4;
            this.gluCurrentStorerType.TabStop = false;

            this.gridView9.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView9.Name = "gridView9";
            this.gridView9.OptionsCustomization.AllowColumnMoving = false;
            this.gridView9.OptionsCustomization.AllowFilter = false;
            this.gridView9.OptionsCustomization.AllowGroup = false;
            this.gridView9.OptionsMenu.EnableColumnMenu = false;
            this.gridView9.OptionsMenu.EnableFooterMenu = false;
            this.gridView9.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView9.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView9.OptionsView.ShowAutoFilterRow = true;
            this.gridView9.OptionsView.ShowGroupPanel = false;

            this.lueBatchAddNumber.Location = new System.Drawing.Point(404, 36);
            this.lueBatchAddNumber.Name = "lueBatchAddNumber";
            this.lueBatchAddNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueBatchAddNumber.Size = new System.Drawing.Size(180, 21);
            this.lueBatchAddNumber.TabIndex = 5;

            this.lbl_PrefixCode.Location = new System.Drawing.Point(15, 13);
            this.lbl_PrefixCode.Name = "lbl_PrefixCode";
            this.lbl_PrefixCode.Size = new System.Drawing.Size(48, 14);
            this.lbl_PrefixCode.TabIndex = 451;
            this.lbl_PrefixCode.Text = "前缀代码";

            this.txtPrefixCode.EditValue = "";
            this.txtPrefixCode.Location = new System.Drawing.Point(100, 10);
            this.txtPrefixCode.Name = "txtPrefixCode";
            this.txtPrefixCode.Properties.MaxLength = 17;
            this.txtPrefixCode.Size = new System.Drawing.Size(180, 21);
            this.txtPrefixCode.TabIndex = 1;

            this.lbl_Example.Location = new System.Drawing.Point(317, 13);
            this.lbl_Example.Name = "lbl_Example";
            this.lbl_Example.Size = new System.Drawing.Size(48, 14);
            this.lbl_Example.TabIndex = 453;
            this.lbl_Example.Text = "流水方式";

            this.txtExample.EditValue = "";
            this.txtExample.Location = new System.Drawing.Point(404, 10);
            this.txtExample.Name = "txtExample";
            this.txtExample.Size = new System.Drawing.Size(180, 21);
            this.txtExample.TabIndex = 2;

            this.txtParentID.Location = new System.Drawing.Point(404, 62);
            this.txtParentID.Name = "txtParentID";
            this.txtParentID.Properties.ReadOnly = true;
            this.txtParentID.Size = new System.Drawing.Size(180, 21);
            this.txtParentID.TabIndex = 458;
            this.txtParentID.TabStop = false;

            this.gluStockID.Location = new System.Drawing.Point(100, 62);
            this.gluStockID.Name = "gluStockID";
            this.gluStockID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluStockID.Properties.View = this.gridLookUpEdit1View;
            this.gluStockID.Size = new System.Drawing.Size(180, 21);
            this.gluStockID.TabIndex = 6;

            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsCustomization.AllowColumnMoving = false;
            this.gridLookUpEdit1View.OptionsCustomization.AllowFilter = false;
            this.gridLookUpEdit1View.OptionsCustomization.AllowGroup = false;
            this.gridLookUpEdit1View.OptionsMenu.EnableColumnMenu = false;
            this.gridLookUpEdit1View.OptionsMenu.EnableFooterMenu = false;
            this.gridLookUpEdit1View.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;

            this.lbl_ParentID.Location = new System.Drawing.Point(314, 65);
            this.lbl_ParentID.Name = "lbl_ParentID";
            this.lbl_ParentID.Size = new System.Drawing.Size(48, 14);
            this.lbl_ParentID.TabIndex = 455;
            this.lbl_ParentID.Text = "上级代码";

            this.lbl_StockID.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbl_StockID.Appearance.Options.UseForeColor = true;
            this.lbl_StockID.Location = new System.Drawing.Point(15, 65);
            this.lbl_StockID.Name = "lbl_StockID";
            this.lbl_StockID.Size = new System.Drawing.Size(48, 14);
            this.lbl_StockID.TabIndex = 456;
            this.lbl_StockID.Text = "所属仓库";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(641, 372);
            this.Controls.Add(this.txtParentID);
            this.Controls.Add(this.gluStockID);
            this.Controls.Add(this.lbl_ParentID);
            this.Controls.Add(this.lbl_StockID);
            this.Controls.Add(this.txtExample);
            this.Controls.Add(this.lbl_Example);
            this.Controls.Add(this.txtPrefixCode);
            this.Controls.Add(this.lbl_PrefixCode);
            this.Controls.Add(this.lueBatchAddNumber);
            this.Controls.Add(this.grbDescribe);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.chkAllowUsed);
            this.Controls.Add(this.chkIsUsed);
            this.Controls.Add(this.chkIsFrozen);
            this.Controls.Add(this.chkCanMiscible);
            this.Controls.Add(this.gluExtentCode);
            this.Controls.Add(this.txtFullCode);
            this.Controls.Add(this.gluKindID);
            this.Controls.Add(this.gluCardID);
            this.Controls.Add(this.gluABCType);
            this.Controls.Add(this.gluStackLimit);
            this.Controls.Add(this.gluStoreLimit);
            this.Controls.Add(this.gluStorerTypeID);
            this.Controls.Add(this.gluStoreKind);
            this.Controls.Add(this.gluPickingType);
            this.Controls.Add(this.gluCurrentStorerType);
            this.Controls.Add(this.gluShelfTypeID);
            this.Controls.Add(this.lbl_IsUsed);
            this.Controls.Add(this.lbl_IsFrozen);
            this.Controls.Add(this.lbl_CanMiscible);
            this.Controls.Add(this.lbl_FullCode);
            this.Controls.Add(this.lbl_CardID);
            this.Controls.Add(this.lbl_StoreLimit);
            this.Controls.Add(this.lbl_StoreKind);
            this.Controls.Add(this.lbl_PickingType);
            this.Controls.Add(this.lbl_AllowUsed);
            this.Controls.Add(this.lbl_Remark);
            this.Controls.Add(this.lbl_ExtentCode);
            this.Controls.Add(this.lbl_KindID);
            this.Controls.Add(this.lbl_ABCType);
            this.Controls.Add(this.lbl_StackLimit);
            this.Controls.Add(this.lbl_StorerTypeID);
            this.Controls.Add(this.lbl_ShelfTypeID);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.lbl_BatchAddNumber);
            this.Controls.Add(this.lbl_NextStorer);
            this.Name = "StorerBatchAdd";
            this.Text = "批量新增储位资料";
            this.grbDescribe.ResumeLayout(false);
            this.grbDescribe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCubage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHigh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowUsed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsUsed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsFrozen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCanMiscible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluExtentCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluKindID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit6View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluCardID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluABCType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluStackLimit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluStoreLimit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit3View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluStorerTypeID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluStoreKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluPickingType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluShelfTypeID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluCurrentStorerType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBatchAddNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrefixCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExample.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtParentID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluStockID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
