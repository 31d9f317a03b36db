/*
 * Sets up the selection controls of the storer batch setting form. Popup lookups serve the query
 * criteria and drop-down lookups serve the batch values. All lookups except the SysState ones are
 * limited to the logged-in company and to rows with AllowUsed=1. SetPopupLookUpEdit sets every
 * property of a popup and wires its open, refresh and open-base events to form handlers. It calls
 * Active only after that.
 */
using System;

using CommonCls;
using FrmPUB;
using FacPUB;

namespace FrmBasWMS
{
    public partial class FrmBasWMS_StorerBatchSetting
    {
        #region 初始化选择控件
        /// <summary>
        /// 查询条件的弹出选择框与批量设置的下拉框
        /// </summary>
        private void InitLookUpEdit()
        {
            // The company ID is placed into the shared filter text. For example, company C01 gives
            // " CompanyID = 'C01' And AllowUsed=1".
            string companyFilter = " CompanyID = '" + SysParam.Company + "' And AllowUsed=1";
            // The name column in SysState for the current language, e.g. CNStateName when the
            // system language is CN.
            string stateName = SysParam.SystemLanguage + "StateName";

            //查询条件
            SetPopupLookUpEdit(pluStockID, "Stock", "StockID", "StockCode", "StockName", companyFilter, plu_LookUpOpen);
            // Sub area and passageway use a different open handler from the other popups. Storer
            // type has its own handler as well.
            SetPopupLookUpEdit(pluSubAreaID, "SubArea", "SubAreaID", "SubAreaCode", "SubAreaName", companyFilter, SubareaWay_LookUpOpen);
            SetPopupLookUpEdit(pluPassagewayID, "Passway", "PasswayID", "PasswayCode", "PasswayName", companyFilter, SubareaWay_LookUpOpen);
            // Extent codes are SysState rows flagged ExtentCode and are not filtered by company.
            // StateType serves as both ID and code.
            SetPopupLookUpEdit(pluExtentCode, "SysState", "StateType", "StateType", stateName, "StateFixFlag='ExtentCode' And AllowUsed=1", plu_LookUpOpen);
            SetPopupLookUpEdit(pluCardID, "Card", "CardID", "CardCode", "CardName", companyFilter, plu_LookUpOpen);
            SetPopupLookUpEdit(pluKindID, "Kind", "KindID", "KindCode", "KindName", companyFilter, plu_LookUpOpen);
            SetPopupLookUpEdit(pluModelID, "Model", "ModelID", "ModelCode", "ModelName", companyFilter, plu_LookUpOpen);
            SetPopupLookUpEdit(pluSeasonID, "Season", "SeasonID", "SeasonCode", "SeasonName", companyFilter, plu_LookUpOpen);
            SetPopupLookUpEdit(pluStorerTypeID, "StorerType", "StorerTypeID", "StorerTypeCode", "StorerTypeName", companyFilter, pluStorerTypeID_LookUpOpen);

            //批量设置的值
            FrmPublic.SetLookUpEdit(BillmoduleCode, "Card", gluCardID, "CardCode;CardName", "CardID", "CardName", companyFilter);
            // Like the Card drop-down above, each batch drop-down shows code and name columns,
            // keeps the ID and displays the name, under the same company filter.
            FrmPublic.SetLookUpEdit(BillmoduleCode, "Kind", gluKindID, "KindCode;KindName", "KindID", "KindName", companyFilter);
            FrmPublic.SetLookUpEdit(BillmoduleCode, "Model", gluModelID, "ModelCode;ModelName", "ModelID", "ModelName", companyFilter);
            FrmPublic.SetLookUpEdit(BillmoduleCode, "Season", gluSeasonID, "SeasonCode;SeasonName", "SeasonID", "SeasonName", companyFilter);
            FrmPublic.SetLookUpEdit(BillmoduleCode, "StorerType", gluStorerTypeID, "StorerTypeCode;StorerTypeName", "StorerTypeID", "StorerTypeName", companyFilter);

            //ABC分类
            FrmPublic.SetSysStateLookUpEdit(BillmoduleCode, "SysState", lueABC, "StateFixFlag='ABC'");
        }

        /// <summary>
        /// 设置弹出选择框：资料模块、代码与名称字段、过滤条件、打开、刷新与打开基础资料事件
        /// </summary>
        private void SetPopupLookUpEdit(HK.Controls.PopupLookUpEdit plu, string dataModuleCode, string idField, string codeField, string nameField, string dataFilter, EventHandler lookUpOpen)
        {
            plu.DataModuleCode = dataModuleCode;
            plu.DataFilter = dataFilter;
            plu.IDField = idField;
            plu.CodeField = codeField;
            plu.NameField = nameField;
            // Columns are code then name, joined with the control's own separator. The field,
            // title and width lists line up by position.
            plu.ShowFieldList = codeField + plu.SplitSymbol + nameField;
            // The two headings come from the resource items formSelectData1 and formSelectData2,
            // so every popup on this form shows the same headings.
            plu.ShowTitleList = FrmGetRes.GetInfo("formSelectData1") + plu.SplitSymbol + FrmGetRes.GetInfo("formSelectData2");
            // The code column is 100 wide and the name column 150.
            plu.ColumnWidthList = "100" + plu.SplitSymbol + "150";
            // Handlers are attached with +=, so each call adds them once more to this control.
            plu.LookUpOpen += lookUpOpen;
            plu.LookUpRefresh += new EventHandler(plu_LookUpRefresh);
            plu.LookUpOpenBase += new EventHandler(plu_LookUpOpenBase);
            // Activated last, so the control starts with all the settings above already in place.
            plu.Active();
        }
        #endregion
    }
}
