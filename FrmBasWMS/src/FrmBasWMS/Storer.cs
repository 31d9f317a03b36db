namespace FrmBasWMS
{
    /// <summary>
    /// 储位：批量新增储位时的上级储位资料与各栏位的标题
    /// </summary>
    public class Storer
    {
        /// <summary>
        /// 空储位（顶层），标题取储位资料的栏位标题（系统语言）
        /// </summary>
        public Storer()
        {
            // Every data field starts as an empty string instead of null. Level is not set, so it
            // keeps the int default 0, which marks the top level.
            StorerID = string.Empty;
            StockID = string.Empty;
            StorerTypeID = string.Empty;
            StoreKind = string.Empty;
            ShelfTypeID = string.Empty;
            PickingType = string.Empty;
            ExtentCode = string.Empty;
            StackLimit = string.Empty;
            // StorerLimit holds a string, like StackLimit, not a number.
            StorerLimit = string.Empty;
            FullCode = string.Empty;

            // The 22 names in this list decide which title goes to which property below. Adding,
            // removing or reordering a name means changing the indexes to match. If fewer than 22
            // titles come back, the indexing throws.
            string[] titles = FacPUB.Wordbook.GetSingleTitle("Storer", "ParentID;StockID;ShelfTypeID;PickingType;StorerTypeID;StoreKind;StackLimit;StoreLimit;ABCType;CardID;KindID;FullCode;ExtentCode;CanMiscible;Remark;IsFrozen;AllowUsed;IsUsed;Length;Width;High;Cubage").Split(';');
            ParentIDText = titles[0];
            StockIDText = titles[1];
            ShelfTypeIDText = titles[2];
            PickingTypeText = titles[3];
            StorerTypeIDText = titles[4];
            StoreKindText = titles[5];
            StackLimitText = titles[6];
            // The field name here is StoreLimit, while the data property is StorerLimit. Only the
            // list above sets which title lands here.
            StoreLimitText = titles[7];
            ABCTypeText = titles[8];
            CardIDText = titles[9];
            KindIDText = titles[10];
            FullCodeText = titles[11];
            ExtentCodeText = titles[12];
            CanMiscibleText = titles[13];
            RemarkText = titles[14];
            IsFrozenText = titles[15];
            AllowUsedText = titles[16];
            IsUsedText = titles[17];
            LengthText = titles[18];
            WidthText = titles[19];
            HighText = titles[20];
            CubageText = titles[21];
        }

        #region 资料
        /// <summary>
        /// 储位ID
        /// </summary>
        public string StorerID { get; set; }
        /// <summary>
        /// 所属仓库
        /// </summary>
        public string StockID { get; set; }
        /// <summary>
        /// 储位类型
        /// </summary>
        public string StorerTypeID { get; set; }
        /// <summary>
        /// 储位种类
        /// </summary>
        public string StoreKind { get; set; }
        /// <summary>
        /// 货架类型
        /// </summary>
        public string ShelfTypeID { get; set; }
        /// <summary>
        /// 拣货类型
        /// </summary>
        public string PickingType { get; set; }
        /// <summary>
        /// 区域类型
        /// </summary>
        public string ExtentCode { get; set; }
        /// <summary>
        /// 堆栈限制
        /// </summary>
        public string StackLimit { get; set; }
        /// <summary>
        /// 储位限制
        /// </summary>
        public string StorerLimit { get; set; }
        /// <summary>
        /// 层级（顶层为 0）
        /// </summary>
        public int Level { get; set; }
        /// <summary>
        /// 储位全编号
        /// </summary>
        public string FullCode { get; set; }
        #endregion

        #region 标题
        /// <summary>
        /// 上级代码的标题
        /// </summary>
        public string ParentIDText { get; private set; }
        /// <summary>
        /// 所属仓库的标题
        /// </summary>
        public string StockIDText { get; private set; }
        /// <summary>
        /// 货架类型的标题
        /// </summary>
        public string ShelfTypeIDText { get; private set; }
        /// <summary>
        /// 拣货类型的标题
        /// </summary>
        public string PickingTypeText { get; private set; }
        /// <summary>
        /// 储位类型的标题
        /// </summary>
        public string StorerTypeIDText { get; private set; }
        /// <summary>
        /// 储位种类的标题
        /// </summary>
        public string StoreKindText { get; private set; }
        /// <summary>
        /// 堆栈限制的标题
        /// </summary>
        public string StackLimitText { get; private set; }
        /// <summary>
        /// 储位限制的标题
        /// </summary>
        public string StoreLimitText { get; private set; }
        /// <summary>
        /// ABC分类的标题
        /// </summary>
        public string ABCTypeText { get; private set; }
        /// <summary>
        /// 存放品牌的标题
        /// </summary>
        public string CardIDText { get; private set; }
        /// <summary>
        /// 存放种类的标题
        /// </summary>
        public string KindIDText { get; private set; }
        /// <summary>
        /// 储位全编号的标题
        /// </summary>
        public string FullCodeText { get; private set; }
        /// <summary>
        /// 区域类型的标题
        /// </summary>
        public string ExtentCodeText { get; private set; }
        /// <summary>
        /// 允许混放的标题
        /// </summary>
        public string CanMiscibleText { get; private set; }
        /// <summary>
        /// 备注的标题
        /// </summary>
        public string RemarkText { get; private set; }
        /// <summary>
        /// 是否冻结的标题
        /// </summary>
        public string IsFrozenText { get; private set; }
        /// <summary>
        /// 允许使用的标题
        /// </summary>
        public string AllowUsedText { get; private set; }
        /// <summary>
        /// 已使用的标题
        /// </summary>
        public string IsUsedText { get; private set; }
        /// <summary>
        /// 长的标题
        /// </summary>
        public string LengthText { get; private set; }
        /// <summary>
        /// 宽的标题
        /// </summary>
        public string WidthText { get; private set; }
        /// <summary>
        /// 高的标题
        /// </summary>
        public string HighText { get; private set; }
        /// <summary>
        /// 容积的标题
        /// </summary>
        public string CubageText { get; private set; }
        #endregion
    }
}
