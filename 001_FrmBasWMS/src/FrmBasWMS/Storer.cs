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
            StorerID = string.Empty;
            StockID = string.Empty;
            StorerTypeID = string.Empty;
            StoreKind = string.Empty;
            ShelfTypeID = string.Empty;
            PickingType = string.Empty;
            ExtentCode = string.Empty;
            StackLimit = string.Empty;
            StorerLimit = string.Empty;
            FullCode = string.Empty;

            string[] titles = FacPUB.Wordbook.GetSingleTitle("Storer", "ParentID;StockID;ShelfTypeID;PickingType;StorerTypeID;StoreKind;StackLimit;StoreLimit;ABCType;CardID;KindID;FullCode;ExtentCode;CanMiscible;Remark;IsFrozen;AllowUsed;IsUsed;Length;Width;High;Cubage").Split(';');
            ParentIDText = titles[0];
            StockIDText = titles[1];
            ShelfTypeIDText = titles[2];
            PickingTypeText = titles[3];
            StorerTypeIDText = titles[4];
            StoreKindText = titles[5];
            StackLimitText = titles[6];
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
        public string ParentIDText { get; private set; }
        public string StockIDText { get; private set; }
        public string ShelfTypeIDText { get; private set; }
        public string PickingTypeText { get; private set; }
        public string StorerTypeIDText { get; private set; }
        public string StoreKindText { get; private set; }
        public string StackLimitText { get; private set; }
        public string StoreLimitText { get; private set; }
        public string ABCTypeText { get; private set; }
        public string CardIDText { get; private set; }
        public string KindIDText { get; private set; }
        public string FullCodeText { get; private set; }
        public string ExtentCodeText { get; private set; }
        public string CanMiscibleText { get; private set; }
        public string RemarkText { get; private set; }
        public string IsFrozenText { get; private set; }
        public string AllowUsedText { get; private set; }
        public string IsUsedText { get; private set; }
        public string LengthText { get; private set; }
        public string WidthText { get; private set; }
        public string HighText { get; private set; }
        public string CubageText { get; private set; }
        #endregion
    }
}
