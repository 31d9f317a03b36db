/*
 * Tests the WMS basic-data logic layer reached through LgcBasWmsFactory: which logic class each
 * module name maps to, the option-driven queries of ExecEspecialOperate2 for storers and carts,
 * the generic select, save and check cycle of Lgc_Basic_SubBase, and lookup of resource text. The
 * constructor deletes the rows of both test companies from every table the tests touch. Especial
 * calls a module's option with Db.Conn and language CN. Column turns a result's first column into
 * a sorted list of strings, so the asserts do not depend on row order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LgcBasWMS;
using LgcPUB;
using Xunit;

namespace WmsTests
{
    /// <summary>
    /// 逻辑层 LgcBasWMS：模块工厂、储位与推车的扩展操作、通用基础资料操作；语言资源（逻辑层与画面）
    /// </summary>
    public class LogicTests
    {
        /// <summary>
        /// Other is a second company, used to show that queries and checks are limited to the
        /// company passed in.
        /// </summary>
        private const string Co = "T2000001";
        private const string Other = "T2000002";

        public LogicTests()
        {
            foreach (string t in new[] { "Wms_Inv_MaterialStorer", "Wms_Bas_Storer", "Wms_Bas_StorerTypeSub", "Wms_Bas_StorerType", "Wms_Bas_Cart", "SD_Bas_ShelfType", "Wms_Bas_Stock" })
                Db.Exec("Delete From " + t + " Where CompanyID In ('" + Co + "','" + Other + "')");
        }

        private static DataSet Especial(string module, string option, params string[] args)
        {
            // Args are passed through unchanged, so callers build the company-and-condition
            // strings themselves.
            return LgcBasWmsFactory.Factory(module).ExecEspecialOperate2(Db.Conn, "CN", option, args);
        }

        private static List<string> Column(DataTable dt)
        {
            return dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()).OrderBy(s => s).ToList();
        }

        [Fact]
        public void Factory_ReturnsTheLogicClassOfEachModule()
        {
            Assert.Equal("LgcBasic_Storer", LgcBasWmsFactory.Factory("Storer").GetType().Name);
            Assert.Equal("LgcBasic_Wms_Bas_Cart", LgcBasWmsFactory.Factory("Wms_Bas_Cart").GetType().Name);
            foreach (string m in new[] { "ShelfType", "StorerCodeRule", "StorerType", "StorerTypeSub", "Wms_Bas_Passway", "Wms_Bas_Stock", "Wms_Bas_StockDetail", "Wms_Bas_SubArea" })
                Assert.Equal("LgcBasic_" + m, LgcBasWmsFactory.Factory(m).GetType().Name);
            // An unknown module name falls back to Lgc_Basic_SubBase instead of failing or
            // returning null.
            Assert.Equal(typeof(Lgc_Basic_SubBase), LgcBasWmsFactory.Factory("NoSuchModule").GetType());
        }

        [Fact]
        public void Storer_QueryOptions()
        {
            // S1 holds a quantity of 5 and S2 holds 0, so ExistsStorerQty should find a row only
            // for S1; model MD1 maps to two storer types and MD2 to one.
            Db.Exec("Insert Into Wms_Inv_MaterialStorer(CompanyID,StorerID,MaterialID,StorerQty) Values('" + Co + "','S1','M1',5),('" + Co + "','S2','M1',0)",
                "Insert Into Wms_Bas_StorerTypeSub(CompanyID,StorerTypeSubID,ModelID,StorerTypeID) Values('" + Co + "','T2000001TS000001','MD1','ST1'),('" + Co + "','T2000001TS000002','MD1','ST2'),('" + Co + "','T2000001TS000003','MD2','ST3')",
                "Insert Into Wms_Bas_StorerType(CompanyID,StorerTypeID,StorerTypeCode,Length,Width,High,Cubage) Values('" + Co + "','T2000001ST000001','A',1.5,2,3,9)");

            // The arguments close the company quote and append a StorerID condition.
            Assert.Single(Especial("Storer", "ExistsStorerQty", Co + "' And  StorerID ='S1'").Tables[0].Rows);
            Assert.Empty(Especial("Storer", "ExistsStorerQty", Co + "' And  StorerID ='S2'").Tables[0].Rows);
            Assert.Equal(new[] { "ST1", "ST2" }, Column(Especial("Storer", "GetStorerTypeID", Co + "' And ModelID ='MD1'").Tables[0]));
            DataRow para = Especial("Storer", "GetStorerPara", Co + "' And  StorerTypeID= 'T2000001ST000001'").Tables[0].Rows[0];
            // Each dimension is converted to decimal before the comparison with 1.5, 2, 3 and 9,
            // so the check does not depend on the numeric type the database returns.
            Assert.Equal(new[] { 1.5m, 2m, 3m, 9m }, new[] { para["Length"], para["Width"], para["High"], para["Cubage"] }.Select(Convert.ToDecimal));
            // An unrecognised option returns a DataSet with no tables instead of throwing.
            Assert.Empty(Especial("Storer", "NoSuchOption", Co).Tables);
        }

        [Fact]
        public void Storer_GetStorerImport_MarksBadRowsAndThenSavesNothing()
        {
            Db.Exec("Insert Into Wms_Bas_Stock(CompanyID,StockID,StockCode,StockName) Values('" + Co + "','T200000100000001','T2K1','测试仓')");
            // Four import rows: two good ones, one naming a stock that does not exist, and a
            // repeat of Z01; the test expects the repeat to be flagged while the first Z01 passes.
            string[] rows = { "'Z01','T2K1','2'", "'Z02','T2K1','2'", "'Z03','NoSuchStock','2'", "'Z01','T2K1','2'" };
            // The rows are joined into one batch of INSERTs into a temp table, which the option
            // receives as its script argument.
            string sql = string.Join(" ;", rows.Select(r => "INSERT INTO #Tmp_Import(StorerCode,StockName,ExtentName) VALUES(" + r + ")"));

            DataTable result = Especial("Storer", "GetStorerImport", Co, "CN", sql).Tables[0];

            Assert.Equal(new[] { 0, 0, 1, 1 }, result.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["IsWrong"])));
            Assert.All(result.Select("IsWrong = 1"), r => Assert.NotEqual("", r["WrongDes"].ToString()));
            // Because some rows are wrong, no row at all is written to Wms_Bas_Storer, not even
            // the good ones.
            Assert.Empty(Column(Db.Query("Select StorerCode From Wms_Bas_Storer Where CompanyID = '" + Co + "'")));
        }

        [Fact]
        public void Cart_GetCartTypeList_ByOptionAndMethod()
        {
            // Company Co has carts of types A, A, B, empty and null, and Other's type Z must not
            // appear in Co's list.
            Db.Exec("Insert Into Wms_Bas_Cart(CompanyID,CartID,CartType) Values('" + Co + "','T2000001C0000001','A'),('" + Co + "','T2000001C0000002','A'),('" + Co + "','T2000001C0000003','B'),"
                + "('" + Co + "','T2000001C0000004',''),('" + Co + "','T2000001C0000005',Null),('" + Other + "','T2000002C0000001','Z')");

            // The expected list holds each type once and leaves out the empty and null types.
            Assert.Equal(new[] { "A", "B" }, Column(Especial("Wms_Bas_Cart", "GetCartTypeList", Co).Tables[0]));
            LgcBasic_Base cart = LgcBasWmsFactory.Factory("Wms_Bas_Cart");
            // The same list is fetched by calling GetCartTypeList by name on the logic object, so
            // both entry points must agree.
            Assert.Equal(new[] { "A", "B" }, Column(((DataSet)Ui.Call(cart, "GetCartTypeList", Db.Conn, Co)).Tables[0]));
            Assert.Empty(Especial("Wms_Bas_Cart", "NoSuchOption", Co).Tables);
        }

        [Fact]
        public void SubBase_SelectInsertUpdateDelete()
        {
            Lgc_Basic_SubBase logic = (Lgc_Basic_SubBase)LgcBasWmsFactory.Factory("ShelfType");
            // Filtering on AllowUsed lets the later update, which clears that flag, make the row
            // drop out of this query.
            string where = "CompanyID = '" + Co + "' And AllowUsed = 1";
            DataTable dt = logic.SelectRecord(Db.Conn, "CN", "ShelfType", where).Tables[0];
            Assert.Empty(dt.Rows);
            // The rows are added by position: the first has a quote in its name and a fifth value,
            // and the second leaves the trailing columns empty.
            dt.Rows.Add(Co, "T200000100000001", "A1", "货架'一", 1.5m);
            dt.Rows.Add(Co, "T200000100000002", "A2", "货架二");
            // SaveRecord returns "0" on success, and only the changed rows are passed to it.
            Assert.Equal("0", logic.SaveRecord(Db.Conn, "CN", "ShelfType", dt.GetChanges()));

            dt = logic.SelectRecord(Db.Conn, "CN", "ShelfType", where).Tables[0];
            Assert.Equal(2, dt.Rows.Count);
            DataRow first = dt.Select("ShelfTypeID = 'T200000100000001'")[0];
            Assert.Equal("货架'一", first["ShelfTypeName"]);
            first["ShelfTypeName"] = "改名";
            first["AllowUsed"] = false;
            // One row is updated and one is deleted in the same change set, so a single save must
            // handle both.
            dt.Select("ShelfTypeID = 'T200000100000002'")[0].Delete();
            Assert.Equal("0", logic.SaveRecord(Db.Conn, "CN", "ShelfType", dt.GetChanges()));

            // With AllowUsed false the renamed row is gone from the filtered query, while the
            // unfiltered query shows that it survived under its new name.
            Assert.Empty(logic.SelectRecord(Db.Conn, "CN", "ShelfType", where).Tables[0].Rows);
            DataTable all = logic.SelectRecord(Db.Conn, "CN", "ShelfType", "CompanyID = '" + Co + "'").Tables[0];
            Assert.Single(all.Rows);
            Assert.Equal("改名", all.Rows[0]["ShelfTypeName"]);
        }

        [Fact]
        public void SubBase_SaveRecord_ReturnsErrorTextAndWritesNothing()
        {
            Lgc_Basic_SubBase logic = (Lgc_Basic_SubBase)LgcBasWmsFactory.Factory("ShelfType");
            // The condition "1 = 0" returns an empty table that still has the module's schema.
            DataTable dt = logic.SelectRecord(Db.Conn, "CN", "ShelfType", "1 = 0").Tables[0];
            dt.Rows.Add(Co, "T200000100000001", "A1");
            // Both rows share the same key, so the save must fail, and any return value other than
            // "0" is the error text.
            dt.Rows.Add(Co, "T200000100000001", "A2");
            Assert.NotEqual("0", logic.SaveRecord(Db.Conn, "CN", "ShelfType", dt));
            // Nothing is written, so the first row is not kept when the second one fails.
            Assert.Empty(Db.Query("Select * From SD_Bas_ShelfType Where CompanyID = '" + Co + "'").Rows);
        }

        [Fact]
        public void SubBase_CheckData_RefusesReferencedRow()
        {
            Db.Exec("Insert Into Wms_Bas_Storer(CompanyID,StorerID,StorerCode,ShelfTypeID) Values('" + Co + "','T200000100000001','A0101','T200000100000001')");
            Lgc_Basic_SubBase logic = (Lgc_Basic_SubBase)LgcBasWmsFactory.Factory("ShelfType");
            // CheckData returns "0" when a storer in the same company refers to the record and "1"
            // otherwise, which is why the same ID under Other gives "1".
            Assert.Equal("0", logic.CheckData(Db.Conn, "CN", "ShelfType", Co, "T200000100000001"));
            Assert.Equal("1", logic.CheckData(Db.Conn, "CN", "ShelfType", Co, "T200000100000002"));
            Assert.Equal("1", logic.CheckData(Db.Conn, "CN", "ShelfType", Other, "T200000100000001"));
        }

        [Fact]
        public void GetRes_KnownIdGivesText_UnknownGivesEmpty()
        {
            // Unknown IDs yield an empty string from both the logic-layer resources and the form
            // resources.
            Assert.Equal("", LgcGetRes.GetInfo("NoSuchID"));
            Assert.Equal("列表", FrmBasWMS.FrmBasWMS_GetRes.GetInfo("xtpListText"));
            Assert.Equal("", FrmBasWMS.FrmBasWMS_GetRes.GetInfo("NoSuchID"));
        }
    }
}
