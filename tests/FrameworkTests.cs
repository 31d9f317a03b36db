/*
 * Exercises the client-side WMS helpers under the test company Co: the static lookups and
 * control-binding helpers on FrmBasWMSEspecial, serial numbers from Wordbook, and row-save SQL
 * from FuncLib. Each test instance first points SysParam.Company at Co and deletes that company's
 * rows, plus the T4Obj serial rows, from every table the tests write, so each test starts from
 * known data. Dispose puts the configured company back so that later test classes see the normal
 * setting.
 */
using System.Data;
using System.Linq;
using CommonCls;
using FacPUB;
using FrmBasWMS;
using Xunit;

namespace WmsTests
{
    /// <summary>
    /// 客户端框架：FrmBasWMSEspecial、流水号、SQL 生成
    /// </summary>
    public class FrameworkTests : System.IDisposable
    {
        /// <summary>
        /// Every inserted row and serial number is scoped to this code, so cleanup can delete by
        /// CompanyID.
        /// </summary>
        private const string Co = "T4000001";

        public FrameworkTests()
        {
            SysParam.Company = Co;
            // The deletes run before each test rather than after it, so rows left behind by an
            // interrupted run cannot break the exact-count asserts below.
            Db.Exec("Delete From Sys_ParameterDetail Where CompanyID = '" + Co + "'",
                "Delete From Wms_Bas_StorerTypeSub Where CompanyID = '" + Co + "'",
                "Delete From Wms_Bas_Stock Where CompanyID = '" + Co + "'",
                "Delete From Bas_InterCompany Where CompanyID = '" + Co + "'",
                "Delete From Sys_SerialNumber Where CompanyID = '" + Co + "' Or ObjFlag = 'T4Obj'");
        }

        public void Dispose()
        {
            SysParam.Company = System.Configuration.ConfigurationManager.AppSettings["Company"];
        }

        [Fact]
        public void EspecialPublicCalls()
        {
            // Seeds one parameter, one storer-type mapping, two stocks (only S1 has IsStorer = 1)
            // and one vendor, so each binding helper has a known result.
            Db.Exec("Insert Into Sys_ParameterDetail Values ('" + Co + "','C0035','1')",
                "Insert Into Wms_Bas_StorerTypeSub (CompanyID,StorerTypeSubID,ModelID,StorerTypeID) Values ('" + Co + "','" + Co + "01','M1','ST1')",
                "Insert Into Wms_Bas_Stock (CompanyID,StockID,StockCode,StockName,IsStorer) Values ('" + Co + "','" + Co + "01','S1','仓一',1),('" + Co + "','" + Co + "02','S2','仓二',0)",
                "Insert Into Bas_InterCompany (CompanyID,VendCustID,VendCustCode,VendCustName) Values ('" + Co + "','" + Co + "01','V1','厂商一')");
            Assert.Equal("1", FrmBasWMSEspecial.GetWmsSysParamValue("C0035"));
            // An unknown parameter code yields an empty string rather than null.
            Assert.Equal("", FrmBasWMSEspecial.GetWmsSysParamValue("C9999"));
            // The argument closes the company quote and appends a ModelID condition after the
            // company code.
            Assert.Equal("ST1", FrmBasWMSEspecial.GetStorerTypeID(Co + "' And ModelID ='M1'").Rows[0]["StorerTypeID"]);

            LANDERA.Controls.PopupLookUpEdit plu = new LANDERA.Controls.PopupLookUpEdit();
            FrmBasWMSEspecial.BindStock(plu);
            DataTable dt = (DataTable)plu.DataSource;
            // BindStock lists only S1 of the two stocks, while BindStockALL below returns both.
            Assert.Equal("S1", dt.Rows.Cast<DataRow>().Single()["StockCode"]);
            Assert.Equal("StockID", plu.IDField);
            Assert.Equal("仓库代码;仓库名称", plu.ShowTitleList);
            FrmBasWMSEspecial.BindStockALL(plu);
            Assert.Equal(2, ((DataTable)plu.DataSource).Rows.Count);
            FrmBasWMSEspecial.BindVendCust(plu);
            Assert.Single(((DataTable)plu.DataSource).Select("VendCustCode = 'V1'"));
            Assert.Equal("VendCustName", plu.NameField);

            // isNull counts whitespace-only strings, empty arrays and a DataSet without tables as
            // null, and a DataTable holding a row as not null.
            Assert.True(FrmBasWMSEspecial.isNull(" "));
            Assert.False(FrmBasWMSEspecial.isNull("a"));
            Assert.True(FrmBasWMSEspecial.isNull(new string[0]));
            Assert.True(FrmBasWMSEspecial.isNull(new DataSet()));
            Assert.False(FrmBasWMSEspecial.isNull(dt));
            // SPF doubles embedded single quotes and wraps the result in quotes, and SqlParamFomat
            // turns null into the bare SQL keyword null.
            Assert.Equal("'O''K'", FrmBasWMSEspecial.SPF("O'K"));
            Assert.Equal("null", FrmBasWMSEspecial.SqlParamFomat(null));
        }

        [Fact]
        public void SerialNumbersFollowIsISN()
        {
            //IsISN 2/4：公司 + 补零流水号，按取号个数累加
            Assert.Equal(Co + "00000001", Wordbook.GetMaxCode(Co, "", 1, 8));
            //同时取号：号码不重复
            string[] codes = new string[40];
            // Forty requests run in parallel, and the Distinct check proves that no two concurrent
            // callers got the same number.
            System.Threading.Tasks.Parallel.For(0, codes.Length, i => codes[i] = Wordbook.GetMaxCode(Co, "", 1, 8));
            Assert.Equal(codes.Length, codes.Distinct().Count());
            // Asking for 3 numbers returns the first of the block (…00000001) and advances the
            // counter by 3, so the next single request yields …00000004.
            Assert.Equal(Co + "00000001", Wordbook.GetMaxCodeByCompany(Co, "T4Obj", 3, 8));
            Assert.Equal(Co + "00000004", Wordbook.GetMaxCodeByCompany(Co, "T4Obj", 1, 8));
            //IsISN 3：无前缀
            Assert.Equal("00001", Wordbook.GetMaxCode("", "T4Obj", 1, 5));
        }

        [Fact]
        public void FuncLibInsertsQuoteValuesAndWriteNull()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("CompanyID");
            dt.Columns.Add("SysParaCode");
            dt.Columns.Add("SysParaValue");
            dt.Rows.Add(Co, "P1", "O'K");
            dt.Rows.Add(Co, "P2", null);
            // Row P1 holds a single quote and P2 a null value, so the asserts check that the
            // generated SQL escapes the quote and stores null as DBNull, not as an empty string.
            Wordbook.ExecutSql(FuncLib.GetAllRowSaveSql("Sys_ParameterDetail", dt));
            Assert.Equal("O'K", Common.GetParameter("P1"));
            Assert.Equal(System.DBNull.Value, Db.Scalar("Select SysParaValue From Sys_ParameterDetail Where CompanyID = '" + Co + "' And SysParaCode = 'P2'"));
        }
    }
}
