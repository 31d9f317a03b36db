-- WMS 基础资料数据库结构（PostgreSQL 15）
-- 表、视图，以及程序调用的存储过程（以同名 PL/pgSQL 函数实现）。
-- 标识符不加引号，PostgreSQL 折为小写。

SET client_min_messages = warning;

-- =====================================================================
-- 系统元数据
-- =====================================================================

-- 模块定义
CREATE TABLE Sys_SingleInfo (
    ModuleCode     varchar(50)  NOT NULL PRIMARY KEY,
    CNSingleTitle  varchar(100),
    TWSingleTitle  varchar(100),
    ENSingleTitle  varchar(100),
    JPSingleTitle  varchar(100),
    KRSingleTitle  varchar(100),
    KeyFieldName   varchar(50),
    ObjFlag        varchar(50),
    IsISN          varchar(1)   NOT NULL DEFAULT '0',
    FormatDigits   integer      NOT NULL DEFAULT 8,
    TableName      varchar(100),
    ViewName       varchar(100)
);

-- 模块字段定义
CREATE TABLE Sys_SingleField (
    ModuleCode     varchar(50)  NOT NULL,
    FieldName      varchar(50)  NOT NULL,
    CNFieldTitle   varchar(100),
    TWFieldTitle   varchar(100),
    ENFieldTitle   varchar(100),
    JPFieldTitle   varchar(100),
    KRFieldTitle   varchar(100),
    ShowFlag       integer      NOT NULL DEFAULT 0,
    ControlType    varchar(20)  NOT NULL DEFAULT 'text',
    FieldType      varchar(20)  NOT NULL DEFAULT 'String',
    ControlWidth   integer      NOT NULL DEFAULT 100,
    ShowSequence   integer      NOT NULL DEFAULT 0,
    DisplayFormat  varchar(50)  NOT NULL DEFAULT '',
    IsLanguage     integer      NOT NULL DEFAULT 0,
    PRIMARY KEY (ModuleCode, FieldName)
);

-- 引用检查：RefTableName.RefFieldName 引用模块主键
CREATE TABLE Sys_SingleRefer (
    ModuleCode     varchar(50)  NOT NULL,
    RefTableName   varchar(100) NOT NULL,
    RefFieldName   varchar(50)  NOT NULL,
    PRIMARY KEY (ModuleCode, RefTableName, RefFieldName)
);

-- 流水号
CREATE TABLE Sys_SerialNumber (
    CompanyID      varchar(8)   NOT NULL,
    ObjFlag        varchar(100) NOT NULL,
    MaxNo          integer      NOT NULL DEFAULT 0,
    PRIMARY KEY (CompanyID, ObjFlag)
);

-- 按资料语言保存的字段值
CREATE TABLE Sys_UserDataLan (
    ModuleCode     varchar(50)  NOT NULL,
    KeyValue       varchar(50)  NOT NULL,
    FieldName      varchar(50)  NOT NULL,
    Lang           varchar(10)  NOT NULL,
    FieldValue     varchar(500),
    PRIMARY KEY (ModuleCode, KeyValue, FieldName, Lang)
);

-- 状态/枚举
CREATE TABLE Sys_State (
    StateID        varchar(20)  NOT NULL,
    StateFixFlag   varchar(50)  NOT NULL,
    StateType      integer      NOT NULL,
    CNStateName    varchar(100),
    TWStateName    varchar(100),
    ENStateName    varchar(100),
    JPStateName    varchar(100),
    KRStateName    varchar(100),
    AllowUsed      boolean      NOT NULL DEFAULT true,
    PRIMARY KEY (StateFixFlag, StateType)
);

-- 系统参数
CREATE TABLE Sys_ParameterDetail (
    CompanyID      varchar(8)   NOT NULL,
    SysParaCode    varchar(20)  NOT NULL,
    SysParaValue   varchar(200),
    PRIMARY KEY (CompanyID, SysParaCode)
);

-- 数据同步模块
CREATE TABLE Sys_SyncModule (
    ModuleCode     varchar(50)  NOT NULL PRIMARY KEY,
    ModuleName     varchar(100),
    TableName      varchar(100) NOT NULL,
    KeyFieldName   varchar(200) NOT NULL,
    SyncTimeType   varchar(1)   NOT NULL DEFAULT '1',
    WhereList      text,
    Seq            integer      NOT NULL DEFAULT 0
);

-- 数据同步模块明细（同步的字段）
CREATE TABLE Sys_SyncModuleDetail (
    ModuleCode     varchar(50)  NOT NULL,
    FieldName      varchar(50)  NOT NULL,
    Seq            integer      NOT NULL DEFAULT 0,
    PRIMARY KEY (ModuleCode, FieldName)
);

-- 下载记录
CREATE TABLE Wms_SyncLog (
    SyncLogID      bigserial    PRIMARY KEY,
    CompanyID      varchar(8),
    ModuleCode     varchar(50),
    TableName      varchar(100),
    BegDate        timestamp,
    EndDate        timestamp,
    SyncStatus     integer,
    ModifyDTM      timestamp
);

-- =====================================================================
-- 基础资料
-- =====================================================================

-- 仓库
CREATE TABLE Wms_Bas_Stock (
    CompanyID      varchar(8)   NOT NULL,
    StockID        varchar(16)  NOT NULL PRIMARY KEY,
    StockCode      varchar(50)  NOT NULL,
    StockName      varchar(100),
    IsObject       integer      NOT NULL DEFAULT 1,
    IsStorer       integer      NOT NULL DEFAULT 1,
    AllowUsed      boolean      NOT NULL DEFAULT true,
    Remark         varchar(200),
    ModifyDTM      timestamp    DEFAULT now()
);

-- 仓管仓库
CREATE VIEW vwWMS_Stock AS
SELECT CompanyID, StockID, StockCode, StockName, IsObject, IsStorer, AllowUsed, Remark, ModifyDTM
FROM   Wms_Bas_Stock
WHERE  IsStorer = 1;

-- 全部仓库
CREATE VIEW vwWMS_BasStock AS
SELECT CompanyID, StockID, StockCode, StockName, IsObject, IsStorer, AllowUsed, Remark, ModifyDTM
FROM   Wms_Bas_Stock;

-- 分区
CREATE TABLE Wms_Bas_SubArea (
    CompanyID      varchar(8)   NOT NULL,
    SubAreaID      varchar(16)  NOT NULL PRIMARY KEY,
    SubAreaCode    varchar(50)  NOT NULL,
    SubAreaName    varchar(100),
    StockID        varchar(16),
    AllowUsed      boolean      NOT NULL DEFAULT true,
    Remark         varchar(200),
    ModifyDTM      timestamp    DEFAULT now()
);

-- 通道
CREATE TABLE Wms_Bas_Passway (
    CompanyID      varchar(8)   NOT NULL,
    PasswayID      varchar(16)  NOT NULL PRIMARY KEY,
    PasswayCode    varchar(50)  NOT NULL,
    PasswayName    varchar(100),
    StockID        varchar(16),
    SubAreaID      varchar(16),
    AllowUsed      boolean      NOT NULL DEFAULT true,
    Remark         varchar(200),
    ModifyDTM      timestamp    DEFAULT now()
);

-- 储位类型（仓管）
CREATE TABLE Wms_Bas_StorerType (
    CompanyID      varchar(8)   NOT NULL,
    StorerTypeID   varchar(16)  NOT NULL PRIMARY KEY,
    StorerTypeCode varchar(50)  NOT NULL,
    StorerTypeName varchar(100),
    Length         numeric(18,2) NOT NULL DEFAULT 0,
    Width          numeric(18,2) NOT NULL DEFAULT 0,
    High           numeric(18,2) NOT NULL DEFAULT 0,
    Cubage         numeric(18,2) NOT NULL DEFAULT 0,
    AllowUsed      boolean      NOT NULL DEFAULT true,
    Remark         varchar(200),
    ModifyDTM      timestamp    DEFAULT now()
);

-- 储位类型（与仓管的储位类型为同一资料）
CREATE VIEW SD_Bas_StorerType AS
SELECT * FROM Wms_Bas_StorerType;

-- 货架类型
CREATE TABLE SD_Bas_ShelfType (
    CompanyID      varchar(8)   NOT NULL,
    ShelfTypeID    varchar(16)  NOT NULL PRIMARY KEY,
    ShelfTypeCode  varchar(50)  NOT NULL,
    ShelfTypeName  varchar(100),
    Length         numeric(18,2) NOT NULL DEFAULT 0,
    Width          numeric(18,2) NOT NULL DEFAULT 0,
    High           numeric(18,2) NOT NULL DEFAULT 0,
    Cubage         numeric(18,2) NOT NULL DEFAULT 0,
    AllowUsed      boolean      NOT NULL DEFAULT true,
    Remark         varchar(200),
    ModifyDTM      timestamp    DEFAULT now()
);

-- 款型可用的储位类型
CREATE TABLE Wms_Bas_StorerTypeSub (
    CompanyID       varchar(8)  NOT NULL,
    StorerTypeSubID varchar(16) NOT NULL PRIMARY KEY,
    ModelID         varchar(16) NOT NULL,
    StorerTypeID    varchar(16) NOT NULL,
    ModifyDTM       timestamp   DEFAULT now(),
    UNIQUE (CompanyID, ModelID, StorerTypeID)
);

-- 品牌
CREATE TABLE Bas_Card (
    CompanyID      varchar(8)   NOT NULL,
    CardID         varchar(16)  NOT NULL PRIMARY KEY,
    CardCode       varchar(50)  NOT NULL,
    CardName       varchar(100),
    AllowUsed      boolean      NOT NULL DEFAULT true,
    ModifyDTM      timestamp    DEFAULT now()
);

-- 类别
CREATE TABLE Bas_Kind (
    CompanyID      varchar(8)   NOT NULL,
    KindID         varchar(16)  NOT NULL PRIMARY KEY,
    KindCode       varchar(50)  NOT NULL,
    KindName       varchar(100),
    AllowUsed      boolean      NOT NULL DEFAULT true,
    ModifyDTM      timestamp    DEFAULT now()
);

-- 品项
CREATE TABLE Bas_Item (
    CompanyID      varchar(8)   NOT NULL,
    ItemID         varchar(16)  NOT NULL PRIMARY KEY,
    ItemCode       varchar(50)  NOT NULL,
    ItemName       varchar(100),
    AllowUsed      boolean      NOT NULL DEFAULT true,
    ModifyDTM      timestamp    DEFAULT now()
);

-- 季节
CREATE TABLE Bas_Season (
    CompanyID      varchar(8)   NOT NULL,
    SeasonID       varchar(16)  NOT NULL PRIMARY KEY,
    SeasonCode     varchar(50)  NOT NULL,
    SeasonName     varchar(100),
    AllowUsed      boolean      NOT NULL DEFAULT true,
    ModifyDTM      timestamp    DEFAULT now()
);

-- 系列
CREATE TABLE Bas_Series (
    CompanyID      varchar(8)   NOT NULL,
    SeriesID       varchar(16)  NOT NULL PRIMARY KEY,
    SeriesCode     varchar(50)  NOT NULL,
    SeriesName     varchar(100),
    AllowUsed      boolean      NOT NULL DEFAULT true,
    ModifyDTM      timestamp    DEFAULT now()
);

-- 款型
CREATE TABLE Bas_Model (
    CompanyID      varchar(8)   NOT NULL,
    ModelID        varchar(16)  NOT NULL PRIMARY KEY,
    ModelCode      varchar(50)  NOT NULL,
    ModelName      varchar(100),
    AllowUsed      boolean      NOT NULL DEFAULT true,
    ModifyDTM      timestamp    DEFAULT now()
);

-- 版型
CREATE TABLE Bas_ClothesVersion (
    CompanyID          varchar(8)   NOT NULL,
    ClothesVersionID   varchar(16)  NOT NULL PRIMARY KEY,
    ClothesVersionCode varchar(50)  NOT NULL,
    ClothesVersionName varchar(100),
    AllowUsed          boolean      NOT NULL DEFAULT true,
    ModifyDTM          timestamp    DEFAULT now()
);

-- 材质类型
CREATE TABLE Bas_MatType (
    CompanyID      varchar(8)   NOT NULL,
    MatTypeID      varchar(16)  NOT NULL PRIMARY KEY,
    MatTypeCode    varchar(50)  NOT NULL,
    MatTypeName    varchar(100),
    AllowUsed      boolean      NOT NULL DEFAULT true,
    ModifyDTM      timestamp    DEFAULT now()
);

-- 往来单位（厂商/客户）
CREATE TABLE Bas_InterCompany (
    CompanyID      varchar(8)   NOT NULL,
    VendCustID     varchar(16)  NOT NULL PRIMARY KEY,
    VendCustCode   varchar(50)  NOT NULL,
    VendCustName   varchar(100),
    AllowUsed      boolean      NOT NULL DEFAULT true,
    ModifyDTM      timestamp    DEFAULT now()
);

-- 人员（StockID = 所属作业组/仓库）
CREATE TABLE Bas_Personnel (
    CompanyID      varchar(8)   NOT NULL,
    PersonnelID    varchar(16)  NOT NULL PRIMARY KEY,
    PersonnelCode  varchar(50)  NOT NULL,
    PersonnelName  varchar(100),
    StockID        varchar(16),
    AllowUsed      boolean      NOT NULL DEFAULT true,
    ModifyDTM      timestamp    DEFAULT now()
);

CREATE VIEW vwWMS_Personnel AS
SELECT CompanyID, StockID, PersonnelID, PersonnelCode, PersonnelName, AllowUsed
FROM   Bas_Personnel;

-- 储位编码规则（层级）
CREATE TABLE Wms_Bas_StorerCodeRule (
    CompanyID      varchar(8)   NOT NULL,
    Seq            integer      NOT NULL,
    RlueCode       integer      NOT NULL,
    RlueName       varchar(100),
    IsUsed         boolean      NOT NULL DEFAULT true,
    ModifyDTM      timestamp    DEFAULT now(),
    PRIMARY KEY (CompanyID, Seq)
);

-- 推车
CREATE TABLE Wms_Bas_Cart (
    CompanyID      varchar(8)   NOT NULL,
    CartID         varchar(16)  NOT NULL PRIMARY KEY,
    CartCode       varchar(50)  NOT NULL,
    CartName       varchar(100),
    CartType       varchar(50),
    AllowUsed      boolean      NOT NULL DEFAULT true,
    ModifyDTM      timestamp    DEFAULT now()
);

-- 储位资料
CREATE TABLE Wms_Bas_Storer (
    CompanyID        varchar(8)    NOT NULL,
    StorerID         varchar(16)   NOT NULL,
    StorerCode       varchar(50)   NOT NULL,
    StorerName       varchar(100),
    StockID          varchar(16),
    ExtentCode       integer,
    SubareaID        varchar(16),
    PassagewayID     varchar(16),
    ShelfTypeID      varchar(16),
    PickingType      integer       DEFAULT 1,
    StorerTypeID     varchar(16),
    Length           numeric(18,2) DEFAULT 0,
    Width            numeric(18,2) DEFAULT 0,
    High             numeric(18,2) DEFAULT 0,
    Cubage           numeric(18,2) DEFAULT 0,
    ABCType          integer,
    CardID           varchar(16),
    KindID           varchar(16),
    ItemID           varchar(16),
    SeasonID         varchar(16),
    YearNo           integer       DEFAULT 0,
    StoreLimit       integer       DEFAULT 2,
    StackLimit       integer,
    CanMiscible      boolean       NOT NULL DEFAULT false,
    IsFrozen         boolean       NOT NULL DEFAULT false,
    IsUsed           boolean       NOT NULL DEFAULT false,
    StorerKind       integer       DEFAULT 2,
    Remark           varchar(200),
    AllowUsed        boolean       NOT NULL DEFAULT true,
    ModifyDTM        timestamp     DEFAULT now(),
    WayAreaCode      varchar(20),
    RankLayCode      varchar(50),
    StorerDirec      integer       DEFAULT 4,
    SeriesID         varchar(16),
    ModelID          varchar(16),
    ParentID         varchar(16),
    FullCode         varchar(200),
    StorerLevel      integer       NOT NULL DEFAULT 0,
    StoreKind        integer,
    IsStorer         integer       NOT NULL DEFAULT 1,
    ClothesVersionID varchar(16),
    MatTypeID        varchar(16),
    PRIMARY KEY (CompanyID, StorerID)
);
CREATE INDEX ix_wms_bas_storer_code ON Wms_Bas_Storer (CompanyID, StockID, StorerCode);

-- 储位库存
CREATE TABLE Wms_Inv_MaterialStorer (
    CompanyID      varchar(8)    NOT NULL,
    StorerID       varchar(16)   NOT NULL,
    MaterialID     varchar(30)   NOT NULL,
    StorerQty      numeric(18,2) NOT NULL DEFAULT 0,
    ModifyDTM      timestamp     DEFAULT now(),
    PRIMARY KEY (CompanyID, StorerID, MaterialID)
);

-- 储位资料视图：储位及画面显示的各名称
CREATE VIEW vwWMS_Bas_Storer AS
SELECT S.*,
       K.StockCode,
       K.StockName,
       E.CNStateName        AS ExtentName,
       SK.CNStateName       AS StorerKindName,
       SL.CNStateName       AS StoreLimitName,
       KL.CNStateName       AS StackLimitName,
       PT.CNStateName       AS PickingTypeName,
       AB.CNStateName       AS ABCTypeName,
       SD.CNStateName       AS StorerDirecName,
       OK.CNStateName       AS StoreKindName,
       A.SubAreaCode,
       A.SubAreaCode        AS SubAreaName,
       P.PasswayCode,
       P.PasswayCode        AS PasswayName,
       SH.ShelfTypeCode,
       SH.ShelfTypeName,
       T.StorerTypeCode,
       T.StorerTypeName,
       C.CardCode,
       C.CardName,
       KD.KindCode,
       KD.KindName,
       I.ItemCode,
       I.ItemName,
       SN.SeasonCode,
       SN.SeasonName,
       SR.SeriesCode,
       SR.SeriesName,
       M.ModelCode,
       M.ModelName,
       CV.ClothesVersionCode,
       CV.ClothesVersionName,
       MT.MatTypeCode,
       MT.MatTypeName
FROM   Wms_Bas_Storer S
LEFT JOIN Wms_Bas_Stock      K  ON K.StockID = S.StockID
LEFT JOIN Sys_State          E  ON E.StateFixFlag  = 'ExtentCode'      AND E.StateType  = S.ExtentCode
LEFT JOIN Sys_State          SK ON SK.StateFixFlag = 'StorerKind'      AND SK.StateType = S.StorerKind
LEFT JOIN Sys_State          SL ON SL.StateFixFlag = 'StoreLimit'      AND SL.StateType = S.StoreLimit
LEFT JOIN Sys_State          KL ON KL.StateFixFlag = 'StackLimit'      AND KL.StateType = S.StackLimit
LEFT JOIN Sys_State          PT ON PT.StateFixFlag = 'PickingType'     AND PT.StateType = S.PickingType
LEFT JOIN Sys_State          AB ON AB.StateFixFlag = 'ABC'             AND AB.StateType = S.ABCType
LEFT JOIN Sys_State          SD ON SD.StateFixFlag = 'WMS_StorerDirec' AND SD.StateType = S.StorerDirec
LEFT JOIN Sys_State          OK ON OK.StateFixFlag = 'StoreKind'       AND OK.StateType = S.StoreKind
LEFT JOIN Wms_Bas_SubArea    A  ON A.SubAreaID = S.SubareaID
LEFT JOIN Wms_Bas_Passway    P  ON P.PasswayID = S.PassagewayID
LEFT JOIN SD_Bas_ShelfType   SH ON SH.ShelfTypeID = S.ShelfTypeID
LEFT JOIN Wms_Bas_StorerType T  ON T.StorerTypeID = S.StorerTypeID
LEFT JOIN Bas_Card           C  ON C.CardID = S.CardID
LEFT JOIN Bas_Kind           KD ON KD.KindID = S.KindID
LEFT JOIN Bas_Item           I  ON I.ItemID = S.ItemID
LEFT JOIN Bas_Season         SN ON SN.SeasonID = S.SeasonID
LEFT JOIN Bas_Series         SR ON SR.SeriesID = S.SeriesID
LEFT JOIN Bas_Model          M  ON M.ModelID = S.ModelID
LEFT JOIN Bas_ClothesVersion CV ON CV.ClothesVersionID = S.ClothesVersionID
LEFT JOIN Bas_MatType        MT ON MT.MatTypeID = S.MatTypeID;

-- =====================================================================
-- 存储过程
-- =====================================================================

-- ---------------------------------------------------------------------
-- 辅助函数
-- ---------------------------------------------------------------------

-- 把一段 SQL 文字拆成单条语句：以 ; 分隔，或在引号外遇到下一个 INSERT 处分隔
CREATE OR REPLACE FUNCTION wms_split_sql(p_sql text)
RETURNS SETOF text
LANGUAGE plpgsql IMMUTABLE AS $$
DECLARE
    v_tok text;
    v_buf text := '';
BEGIN
    FOR v_tok IN
        SELECT m[1] FROM regexp_matches(coalesce(p_sql, ''),
            '(''(?:[^'']|'''')*''|"[^"]*"|;|\minsert\M|[^''";i]+|.)', 'gi') AS m
    LOOP
        IF v_tok = ';' THEN
            IF btrim(v_buf, E' \t\r\n') <> '' THEN RETURN NEXT v_buf; END IF;
            v_buf := '';
        ELSIF lower(v_tok) = 'insert' AND btrim(v_buf, E' \t\r\n') <> '' THEN
            RETURN NEXT v_buf;
            v_buf := v_tok;
        ELSE
            v_buf := v_buf || v_tok;
        END IF;
    END LOOP;
    IF btrim(v_buf, E' \t\r\n') <> '' THEN RETURN NEXT v_buf; END IF;
END;
$$;

-- 状态名称（按语言）
CREATE OR REPLACE FUNCTION wms_state_name(p_flag text, p_type integer, p_lang text)
RETURNS text
LANGUAGE sql STABLE AS $$
    SELECT CASE upper(coalesce(p_lang, 'CN'))
               WHEN 'TW' THEN TWStateName WHEN 'EN' THEN ENStateName
               WHEN 'JP' THEN JPStateName WHEN 'KR' THEN KRStateName
               ELSE CNStateName END
    FROM Sys_State WHERE StateFixFlag = p_flag AND StateType = p_type;
$$;

-- 由输入的值（状态值或任一语言的名称）取得状态值
CREATE OR REPLACE FUNCTION wms_state_type(p_flag text, p_value text, p_lang text)
RETURNS integer
LANGUAGE sql STABLE AS $$
    SELECT StateType FROM Sys_State
    WHERE  StateFixFlag = p_flag
      AND  btrim(p_value) IN (StateType::text, StateID, CNStateName, TWStateName, ENStateName, JPStateName, KRStateName)
    ORDER BY (btrim(p_value) = wms_state_name(p_flag, StateType, p_lang)) DESC, (btrim(p_value) = StateType::text) DESC
    LIMIT 1;
$$;

-- 字段标题（按语言）
CREATE OR REPLACE FUNCTION wms_field_title(p_module text, p_field text, p_lang text)
RETURNS text
LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT CASE upper(coalesce(p_lang, 'CN'))
                                WHEN 'TW' THEN TWFieldTitle WHEN 'EN' THEN ENFieldTitle
                                WHEN 'JP' THEN JPFieldTitle WHEN 'KR' THEN KRFieldTitle
                                ELSE CNFieldTitle END
                     FROM Sys_SingleField WHERE ModuleCode = p_module AND FieldName = p_field), p_field);
$$;

-- 提示文字（按语言）
CREATE OR REPLACE FUNCTION wms_msg(p_key text, p_lang text)
RETURNS text
LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE upper(coalesce(p_lang, 'CN'))
        WHEN 'CN' THEN CASE p_key WHEN 'Empty' THEN '不能为空' WHEN 'NotExists' THEN '不存在'
                                  WHEN 'Exists' THEN '已存在，不能重复！' WHEN 'Repeat' THEN '在导入资料中重复'
                                  WHEN 'TooLong' THEN '长度超出' END
        WHEN 'TW' THEN CASE p_key WHEN 'Empty' THEN '不能為空' WHEN 'NotExists' THEN '不存在'
                                  WHEN 'Exists' THEN '已存在，不能重複！' WHEN 'Repeat' THEN '在匯入資料中重複'
                                  WHEN 'TooLong' THEN '長度超出' END
        ELSE CASE p_key WHEN 'Empty' THEN ' is required' WHEN 'NotExists' THEN ' does not exist'
                        WHEN 'Exists' THEN ' already exists' WHEN 'Repeat' THEN ' is repeated in the import'
                        WHEN 'TooLong' THEN ' is too long' END
    END;
$$;

-- 文字转布尔（是/否、1/0、True/False）
CREATE OR REPLACE FUNCTION wms_to_bool(p_value text, p_default boolean)
RETURNS boolean
LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN p_value IS NULL OR btrim(p_value) = '' THEN p_default
                WHEN upper(btrim(p_value)) IN ('1', 'TRUE', 'T', 'Y', 'YES', '是', '√') THEN true
                ELSE false END;
$$;

-- 公司的下一个储位流水号（StorerID = 公司ID + 8 位流水）
CREATE OR REPLACE FUNCTION wms_next_storer_no(p_company text)
RETURNS bigint
LANGUAGE sql STABLE AS $$
    SELECT coalesce(max(substr(StorerID, length(p_company) + 1)::bigint), 0) + 1
    FROM   Wms_Bas_Storer
    WHERE  CompanyID = p_company
      AND  left(StorerID, length(p_company)) = p_company
      AND  substr(StorerID, length(p_company) + 1) ~ '^[0-9]{1,18}$';
$$;

-- ---------------------------------------------------------------------
-- spWms_Bas_StorerAdd：确保仓库的系统默认储位（储位类别 0、4、5、6、7）存在，名称按语言。
-- 储位资料每次保存后调用；已存在的不再新增。返回新增的笔数。
-- ---------------------------------------------------------------------
CREATE OR REPLACE FUNCTION spWms_Bas_StorerAdd(p_CompanyID text, p_Lang text, p_StockID text, p_Flag integer)
RETURNS integer
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    v_company text := btrim(coalesce($1, ''));
    v_lang    text := upper(btrim(coalesce(nullif($2, ''), 'CN')));
    v_stock   text := btrim(coalesce($3, ''));
    v_no      bigint;
    v_added   integer := 0;
    r         record;
BEGIN
    IF v_stock = '' OR NOT EXISTS (SELECT 1 FROM Wms_Bas_Stock K WHERE K.CompanyID = v_company AND K.StockID = v_stock) THEN
        RETURN 0;
    END IF;

    FOR r IN
        SELECT d.kind, d.code
        FROM (VALUES (0, 'DEFAULT'), (4, 'RECEIVE'), (5, 'SHIP'), (6, 'DIFF'), (7, 'RETURN')) AS d(kind, code)
        WHERE NOT EXISTS (SELECT 1 FROM Wms_Bas_Storer S
                          WHERE S.CompanyID = v_company AND S.StockID = v_stock AND S.StorerKind = d.kind)
        ORDER BY d.kind
    LOOP
        v_no := wms_next_storer_no(v_company);
        INSERT INTO Wms_Bas_Storer (CompanyID, StorerID, StorerCode, StorerName, StockID, ExtentCode, PickingType,
                                    StoreLimit, StorerKind, StorerDirec, WayAreaCode, RankLayCode, YearNo,
                                    CanMiscible, IsFrozen, IsUsed, AllowUsed, IsStorer, ModifyDTM)
        VALUES (v_company, v_company || lpad(v_no::text, 8, '0'), r.code,
                coalesce(wms_state_name('StorerKind', r.kind, v_lang), r.code), v_stock, 2, NULL,
                NULL, r.kind, 4, '', r.code, 0,
                true, false, false, true, 1, now());
        v_added := v_added + 1;
    END LOOP;
    RETURN v_added;
END;
$$;

-- ---------------------------------------------------------------------
-- spWms_StorerBatchSetting：储位批量设置
--   Opera 0：按条件（WhereSql，以 " And B." 开头，B = 储位表）查询公司的储位；
--   Opera 1：把 InsertSql（INSERT INTO #Tmp_Storer ...）的资料中 HaveChange = 1 的行写回储位表。
-- ---------------------------------------------------------------------
CREATE OR REPLACE FUNCTION spWms_StorerBatchSetting(p_CompanyID text, p_Lang text, p_InsertSql text, p_WhereSql text, p_Opera integer)
RETURNS TABLE (Flag integer, HaveChange integer, CompanyID varchar, StorerID varchar, StorerCode varchar,
               StockName varchar, SubAreaCode varchar, PasswayCode varchar, ABCTypeName varchar,
               CardID varchar, CardName varchar, KindID varchar, KindName varchar, ModelID varchar, ModelName varchar,
               SeasonID varchar, SeasonName varchar, StorerTypeID varchar, StorerTypeName varchar,
               CanMiscible boolean, IsFrozen boolean, StorerKind integer, ExtentCode integer)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    v_company text := btrim(coalesce($1, ''));
    v_lang    text := upper(btrim(coalesce(nullif($2, ''), 'CN')));
    v_insert  text := coalesce($3, '');
    v_where   text := coalesce($4, '');
    v_stmt    text;
BEGIN
    IF coalesce($5, 0) = 1 THEN
        IF to_regclass('pg_temp.tmp_storer') IS NOT NULL THEN DROP TABLE pg_temp.tmp_storer; END IF;
        CREATE TEMP TABLE tmp_storer (
            Flag text, HaveChange text, CompanyID text, StorerID text, StorerCode text, StockName text,
            SubAreaCode text, PasswayCode text, ABCTypeName text, CardID text, CardName text, KindID text,
            KindName text, ModelID text, ModelName text, SeasonID text, SeasonName text, StorerTypeID text,
            StorerTypeName text, CanMiscible text, IsFrozen text, StorerKind text, ExtentCode text);
        v_insert := regexp_replace(v_insert, '#tmp_storer\M', 'tmp_storer', 'gi');
        FOR v_stmt IN SELECT s FROM wms_split_sql(v_insert) AS s LOOP
            EXECUTE v_stmt;
        END LOOP;
        EXECUTE
            'UPDATE Wms_Bas_Storer B
                SET CardID       = nullif(btrim(T.CardID), ''''),
                    KindID       = nullif(btrim(T.KindID), ''''),
                    ModelID      = nullif(btrim(T.ModelID), ''''),
                    SeasonID     = nullif(btrim(T.SeasonID), ''''),
                    StorerTypeID = nullif(btrim(T.StorerTypeID), ''''),
                    CanMiscible  = coalesce(wms_to_bool(T.CanMiscible, NULL), B.CanMiscible),
                    IsFrozen     = coalesce(wms_to_bool(T.IsFrozen, NULL), B.IsFrozen),
                    ModifyDTM    = now()
               FROM tmp_storer T
              WHERE B.CompanyID = $1
                AND B.StorerID = btrim(T.StorerID)
                AND btrim(T.HaveChange) IN (''1'', ''True'', ''true'') ' || v_where
        USING v_company;
        DROP TABLE pg_temp.tmp_storer;
        RETURN;
    END IF;

    RETURN QUERY EXECUTE
        'SELECT 0, 0, B.CompanyID, B.StorerID, B.StorerCode, K.StockName, A.SubAreaCode, P.PasswayCode,
                wms_state_name(''ABC'', B.ABCType, $2)::varchar,
                B.CardID, C.CardName, B.KindID, D.KindName, B.ModelID, M.ModelName,
                B.SeasonID, S.SeasonName, B.StorerTypeID, T.StorerTypeName,
                B.CanMiscible, B.IsFrozen, B.StorerKind, B.ExtentCode
           FROM Wms_Bas_Storer B
           LEFT JOIN Wms_Bas_Stock      K ON K.StockID = B.StockID
           LEFT JOIN Wms_Bas_SubArea    A ON A.SubAreaID = B.SubareaID
           LEFT JOIN Wms_Bas_Passway    P ON P.PasswayID = B.PassagewayID
           LEFT JOIN Bas_Card           C ON C.CardID = B.CardID
           LEFT JOIN Bas_Kind           D ON D.KindID = B.KindID
           LEFT JOIN Bas_Model          M ON M.ModelID = B.ModelID
           LEFT JOIN Bas_Season         S ON S.SeasonID = B.SeasonID
           LEFT JOIN Wms_Bas_StorerType T ON T.StorerTypeID = B.StorerTypeID
          WHERE B.CompanyID = $1 ' || v_where || '
          ORDER BY B.StorerCode'
        USING v_company, v_lang;
END;
$$;

-- 基础资料：由代码、名称或ID取得ID（表的栏位为 <前缀>ID、<前缀>Code、<前缀>Name；只取允许使用的资料）
CREATE OR REPLACE FUNCTION wms_base_id(p_table text, p_prefix text, p_company text, p_value text)
RETURNS text
LANGUAGE plpgsql STABLE AS $$
DECLARE
    v_id text;
BEGIN
    IF p_value IS NULL OR btrim(p_value) = '' THEN
        RETURN NULL;
    END IF;
    EXECUTE format('SELECT %1$sID FROM %2$s
                     WHERE CompanyID IN ($1, ''00000000'') AND AllowUsed
                       AND $2 IN (%1$sCode, %1$sName, %1$sID)
                     ORDER BY (%1$sCode = $2) DESC, (CompanyID = $1) DESC, %1$sID
                     LIMIT 1', p_prefix, p_table)
        INTO v_id USING p_company, btrim(p_value);
    RETURN v_id;
END;
$$;

-- ---------------------------------------------------------------------
-- spWMS_Bas_StorerImport：储位导入
--   建立临时表 tmp_import（= #Tmp_Import），执行 SqlCommand 的 INSERT 语句，
--   把输入的代码/名称转为ID，按储位资料画面的检查规则检查每一行，
--   正确的行以新的 StorerID 存入 Wms_Bas_Storer，返回全部行（IsWrong 0/1，WrongDes 错误说明）。
-- ---------------------------------------------------------------------
CREATE OR REPLACE FUNCTION spWMS_Bas_StorerImport(p_CompanyID text, p_Lang text, p_SqlCommand text)
RETURNS TABLE (IsWrong integer, WrongDes varchar, CompanyID varchar, StorerID varchar, StorerCode varchar, StorerName varchar,
               StockID varchar, StockName varchar, ExtentCode integer, ExtentName varchar,
               SubareaID varchar, SubAreaName varchar, PassagewayID varchar, PasswayName varchar,
               ShelfTypeID varchar, ShelfTypeName varchar, PickingType integer, PickingTypeName varchar,
               StorerTypeID varchar, StorerTypeName varchar,
               Length numeric, Width numeric, High numeric, Cubage numeric,
               ABCType integer, ABCTypeName varchar, CardID varchar, CardCode varchar, CardName varchar,
               KindID varchar, KindName varchar, ItemID varchar, ItemName varchar,
               SeasonID varchar, SeasonCode varchar, SeasonName varchar, YearNo integer,
               StoreLimit integer, StoreLimitName varchar, StackLimit integer,
               CanMiscible boolean, IsFrozen boolean, IsUsed boolean, StorerKind integer, StorerKindName varchar,
               Remark varchar, AllowUsed boolean, StorerDirec integer,
               SeriesID varchar, SeriesName varchar, ModelID varchar, ModelName varchar,
               ClothesVersionID varchar, ClothesVersionName varchar, MatTypeID varchar, MatTypeName varchar,
               WayAreaCode varchar, RankLayCode varchar)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    v_company text := btrim(coalesce($1, ''));
    v_lang    text := upper(btrim(coalesce(nullif($2, ''), 'CN')));
    v_sql     text := coalesce($3, '');
    v_simple  boolean;
    v_cols    text;
    v_stmt    text;
    v_no      bigint;
    v_sep     text;
BEGIN
    v_sep := CASE WHEN v_lang IN ('CN', 'TW') THEN '；' ELSE '; ' END;
    -- 收费标准客户（简化的储位画面）：款型、储位类型不必输入
    v_simple := coalesce((SELECT btrim(D.SysParaValue) FROM Sys_ParameterDetail D
                          WHERE D.CompanyID = v_company AND D.SysParaCode = 'C0035'), '0') = '1';

    -- #Tmp_Import：储位资料的全部字段（文字）
    SELECT string_agg(quote_ident(f) || ' text', ', ' ORDER BY f) INTO v_cols
    FROM (SELECT lower(F.FieldName) AS f FROM Sys_SingleField F WHERE F.ModuleCode = 'Storer'
          UNION
          SELECT unnest(ARRAY['storercode','storername','stockid','stockcode','stockname','extentcode','extentname',
                 'subareaid','subareacode','subareaname','passagewayid','passwaycode','passwayname',
                 'shelftypeid','shelftypecode','shelftypename','storertypeid','storertypecode','storertypename',
                 'pickingtype','pickingtypename','abctype','abctypename','cardid','cardcode','cardname',
                 'kindid','kindcode','kindname','itemid','itemcode','itemname','seasonid','seasoncode','seasonname',
                 'seriesid','seriescode','seriesname','modelid','modelcode','modelname',
                 'clothesversionid','clothesversioncode','clothesversionname','mattypeid','mattypecode','mattypename',
                 'storelimit','storelimitname','stacklimit','stacklimitname','storerdirec','storerdirecname',
                 'canmiscible','isfrozen','isused','allowused','remark'])) x
    WHERE f <> 'importrowno';

    IF to_regclass('pg_temp.tmp_import') IS NOT NULL THEN DROP TABLE pg_temp.tmp_import; END IF;
    IF to_regclass('pg_temp.tmp_import_chk') IS NOT NULL THEN DROP TABLE pg_temp.tmp_import_chk; END IF;
    EXECUTE 'CREATE TEMP TABLE tmp_import (importrowno bigserial, ' || v_cols || ')';

    v_sql := regexp_replace(v_sql, '#tmp_import\M', 'tmp_import', 'gi');
    FOR v_stmt IN SELECT s FROM wms_split_sql(v_sql) AS s LOOP
        EXECUTE v_stmt;
    END LOOP;

    CREATE TEMP TABLE tmp_import_chk (
        RowNo bigint, Des text,
        t_code text, t_name text, t_stock text, t_extent text, t_subarea text, t_passway text, t_shelf text,
        t_stype text, t_picking text, t_abc text, t_card text, t_kind text, t_item text, t_season text,
        t_series text, t_model text, t_cv text, t_mat text, t_storelimit text, t_stacklimit text, t_direc text,
        t_canmiscible text, t_isfrozen text, t_isused text, t_allowused text, t_remark text,
        d_stock text, d_extent text, d_subarea text, d_passway text, d_shelf text, d_stype text, d_picking text,
        d_abc text, d_cardcode text, d_cardname text, d_kind text, d_item text, d_seasoncode text, d_seasonname text,
        d_series text, d_model text, d_cv text, d_mat text, d_storelimit text,
        r_stock text, r_extent integer, r_subarea text, r_passway text, r_shelf text, r_stype text,
        r_picking integer, r_abc integer, r_card text, r_kind text, r_item text, r_season text, r_series text,
        r_model text, r_cv text, r_mat text, r_storelimit integer, r_stacklimit integer, r_direc integer,
        r_storerkind integer, r_way text, r_ranklay text, r_storerid text,
        r_length numeric(18,2), r_width numeric(18,2), r_high numeric(18,2), r_cubage numeric(18,2),
        r_canmiscible boolean, r_isfrozen boolean, r_isused boolean, r_allowused boolean);

    INSERT INTO tmp_import_chk (RowNo, t_code, t_name, t_stock, t_extent, t_subarea, t_passway, t_shelf, t_stype,
        t_picking, t_abc, t_card, t_kind, t_item, t_season, t_series, t_model, t_cv, t_mat, t_storelimit,
        t_stacklimit, t_direc, t_canmiscible, t_isfrozen, t_isused, t_allowused, t_remark,
        d_stock, d_extent, d_subarea, d_passway, d_shelf, d_stype, d_picking, d_abc, d_cardcode, d_cardname,
        d_kind, d_item, d_seasoncode, d_seasonname, d_series, d_model, d_cv, d_mat, d_storelimit)
    SELECT I.importrowno,
           nullif(btrim(I.storercode), ''), nullif(btrim(I.storername), ''),
           coalesce(nullif(btrim(I.stockname), ''), nullif(btrim(I.stockcode), ''), nullif(btrim(I.stockid), '')),
           coalesce(nullif(btrim(I.extentname), ''), nullif(btrim(I.extentcode), '')),
           coalesce(nullif(btrim(I.subareaname), ''), nullif(btrim(I.subareacode), ''), nullif(btrim(I.subareaid), '')),
           coalesce(nullif(btrim(I.passwayname), ''), nullif(btrim(I.passwaycode), ''), nullif(btrim(I.passagewayid), '')),
           coalesce(nullif(btrim(I.shelftypename), ''), nullif(btrim(I.shelftypecode), ''), nullif(btrim(I.shelftypeid), '')),
           coalesce(nullif(btrim(I.storertypename), ''), nullif(btrim(I.storertypecode), ''), nullif(btrim(I.storertypeid), '')),
           coalesce(nullif(btrim(I.pickingtypename), ''), nullif(btrim(I.pickingtype), '')),
           coalesce(nullif(btrim(I.abctypename), ''), nullif(btrim(I.abctype), '')),
           coalesce(nullif(btrim(I.cardcode), ''), nullif(btrim(I.cardname), ''), nullif(btrim(I.cardid), '')),
           coalesce(nullif(btrim(I.kindname), ''), nullif(btrim(I.kindcode), ''), nullif(btrim(I.kindid), '')),
           coalesce(nullif(btrim(I.itemname), ''), nullif(btrim(I.itemcode), ''), nullif(btrim(I.itemid), '')),
           coalesce(nullif(btrim(I.seasoncode), ''), nullif(btrim(I.seasonname), ''), nullif(btrim(I.seasonid), '')),
           coalesce(nullif(btrim(I.seriesname), ''), nullif(btrim(I.seriescode), ''), nullif(btrim(I.seriesid), '')),
           coalesce(nullif(btrim(I.modelname), ''), nullif(btrim(I.modelcode), ''), nullif(btrim(I.modelid), '')),
           coalesce(nullif(btrim(I.clothesversionname), ''), nullif(btrim(I.clothesversioncode), ''), nullif(btrim(I.clothesversionid), '')),
           coalesce(nullif(btrim(I.mattypename), ''), nullif(btrim(I.mattypecode), ''), nullif(btrim(I.mattypeid), '')),
           coalesce(nullif(btrim(I.storelimitname), ''), nullif(btrim(I.storelimit), '')),
           coalesce(nullif(btrim(I.stacklimitname), ''), nullif(btrim(I.stacklimit), '')),
           coalesce(nullif(btrim(I.storerdirecname), ''), nullif(btrim(I.storerdirec), '')),
           I.canmiscible, I.isfrozen, I.isused, I.allowused, nullif(btrim(I.remark), ''),
           I.stockname, I.extentname, I.subareaname, I.passwayname, I.shelftypename, I.storertypename,
           I.pickingtypename, I.abctypename, I.cardcode, I.cardname, I.kindname, I.itemname, I.seasoncode,
           I.seasonname, I.seriesname, I.modelname, I.clothesversionname, I.mattypename, I.storelimitname
    FROM tmp_import I;

    -- 代码/名称转ID
    UPDATE tmp_import_chk C SET
        r_stock = (SELECT K.StockID FROM Wms_Bas_Stock K
                   WHERE K.CompanyID = v_company AND C.t_stock IN (K.StockCode, K.StockName, K.StockID)
                   ORDER BY (K.StockCode = C.t_stock) DESC, K.StockID LIMIT 1),
        r_extent     = wms_state_type('ExtentCode', C.t_extent, v_lang),
        r_picking    = wms_state_type('PickingType', C.t_picking, v_lang),
        r_abc        = wms_state_type('ABC', C.t_abc, v_lang),
        r_storelimit = wms_state_type('StoreLimit', C.t_storelimit, v_lang),
        r_stacklimit = wms_state_type('StackLimit', C.t_stacklimit, v_lang),
        r_direc      = wms_state_type('WMS_StorerDirec', C.t_direc, v_lang),
        r_shelf  = wms_base_id('SD_Bas_ShelfType', 'ShelfType', v_company, C.t_shelf),
        r_stype  = wms_base_id('Wms_Bas_StorerType', 'StorerType', v_company, C.t_stype),
        r_card   = wms_base_id('Bas_Card', 'Card', v_company, C.t_card),
        r_kind   = wms_base_id('Bas_Kind', 'Kind', v_company, C.t_kind),
        r_item   = wms_base_id('Bas_Item', 'Item', v_company, C.t_item),
        r_season = wms_base_id('Bas_Season', 'Season', v_company, C.t_season),
        r_series = wms_base_id('Bas_Series', 'Series', v_company, C.t_series),
        r_model  = wms_base_id('Bas_Model', 'Model', v_company, C.t_model),
        r_cv     = wms_base_id('Bas_ClothesVersion', 'ClothesVersion', v_company, C.t_cv),
        r_mat    = wms_base_id('Bas_MatType', 'MatType', v_company, C.t_mat);

    UPDATE tmp_import_chk C SET
        r_subarea = (SELECT A.SubAreaID FROM Wms_Bas_SubArea A
                     WHERE A.CompanyID = v_company AND A.StockID = C.r_stock AND A.AllowUsed
                       AND C.t_subarea IN (A.SubAreaCode, A.SubAreaName, A.SubAreaID)
                     ORDER BY (A.SubAreaCode = C.t_subarea) DESC, A.SubAreaID LIMIT 1)
    WHERE C.r_stock IS NOT NULL AND C.t_subarea IS NOT NULL;

    UPDATE tmp_import_chk C SET
        r_passway = (SELECT P.PasswayID FROM Wms_Bas_Passway P
                     WHERE P.CompanyID = v_company AND P.StockID = C.r_stock AND P.AllowUsed
                       AND (C.r_subarea IS NULL OR P.SubAreaID IS NULL OR P.SubAreaID = C.r_subarea)
                       AND C.t_passway IN (P.PasswayCode, P.PasswayName, P.PasswayID)
                     ORDER BY (P.SubAreaID = C.r_subarea) DESC NULLS LAST, (P.PasswayCode = C.t_passway) DESC, P.PasswayID
                     LIMIT 1)
    WHERE C.r_stock IS NOT NULL AND C.t_passway IS NOT NULL;

    -- 与画面相同的默认值：区域类型决定储位类别、代码拆分与可否混放
    UPDATE tmp_import_chk C SET
        r_storerkind = CASE C.r_extent WHEN 2 THEN 1 WHEN 3 THEN 3 ELSE 2 END,
        r_way        = CASE C.r_extent WHEN 0 THEN left(C.t_code, 2) WHEN 1 THEN left(C.t_code, 1) ELSE '' END,
        r_ranklay    = CASE C.r_extent WHEN 0 THEN substr(C.t_code, 3) WHEN 1 THEN substr(C.t_code, 2) ELSE C.t_code END,
        r_picking    = CASE WHEN C.r_extent IN (2, 3) THEN C.r_picking ELSE coalesce(C.r_picking, 1) END,
        r_storelimit = CASE WHEN C.r_extent IN (2, 3) THEN C.r_storelimit ELSE coalesce(C.r_storelimit, 2) END,
        r_direc      = coalesce(C.r_direc, 4),
        r_canmiscible = CASE WHEN C.r_extent IN (2, 3) THEN false ELSE wms_to_bool(C.t_canmiscible, false) END,
        r_isfrozen   = CASE WHEN C.r_extent IN (2, 3) THEN false ELSE wms_to_bool(C.t_isfrozen, false) END,
        r_isused     = wms_to_bool(C.t_isused, false),
        r_allowused  = wms_to_bool(C.t_allowused, true),
        r_length = coalesce(T.Length, 0), r_width = coalesce(T.Width, 0),
        r_high = coalesce(T.High, 0), r_cubage = coalesce(T.Cubage, 0)
    FROM tmp_import_chk C2
    LEFT JOIN Wms_Bas_StorerType T ON T.StorerTypeID = C2.r_stype
    WHERE C2.RowNo = C.RowNo;

    -- 检查（同储位资料画面的 CheckData）
    UPDATE tmp_import_chk C SET Des = concat_ws(v_sep, C.Des, wms_field_title('Storer', 'StockID', v_lang) || wms_msg('Empty', v_lang))
        WHERE C.t_stock IS NULL;
    UPDATE tmp_import_chk C SET Des = concat_ws(v_sep, C.Des, wms_field_title('Storer', 'StockID', v_lang) || '[' || C.t_stock || ']' || wms_msg('NotExists', v_lang))
        WHERE C.t_stock IS NOT NULL AND C.r_stock IS NULL;
    UPDATE tmp_import_chk C SET Des = concat_ws(v_sep, C.Des, wms_field_title('Storer', 'ExtentCode', v_lang) || wms_msg('Empty', v_lang))
        WHERE C.t_extent IS NULL;
    UPDATE tmp_import_chk C SET Des = concat_ws(v_sep, C.Des, wms_field_title('Storer', 'ExtentCode', v_lang) || '[' || C.t_extent || ']' || wms_msg('NotExists', v_lang))
        WHERE C.t_extent IS NOT NULL AND C.r_extent IS NULL;
    UPDATE tmp_import_chk C SET Des = concat_ws(v_sep, C.Des, wms_field_title('Storer', 'SubareaID', v_lang) || wms_msg('Empty', v_lang))
        WHERE C.r_extent IN (0, 1) AND C.t_subarea IS NULL;
    UPDATE tmp_import_chk C SET Des = concat_ws(v_sep, C.Des, wms_field_title('Storer', 'SubareaID', v_lang) || '[' || C.t_subarea || ']' || wms_msg('NotExists', v_lang))
        WHERE C.r_stock IS NOT NULL AND C.t_subarea IS NOT NULL AND C.r_subarea IS NULL;
    UPDATE tmp_import_chk C SET Des = concat_ws(v_sep, C.Des, wms_field_title('Storer', 'PassagewayID', v_lang) || wms_msg('Empty', v_lang))
        WHERE C.r_extent = 0 AND C.t_passway IS NULL;
    UPDATE tmp_import_chk C SET Des = concat_ws(v_sep, C.Des, wms_field_title('Storer', 'PassagewayID', v_lang) || '[' || C.t_passway || ']' || wms_msg('NotExists', v_lang))
        WHERE C.r_stock IS NOT NULL AND C.t_passway IS NOT NULL AND C.r_passway IS NULL;
    UPDATE tmp_import_chk C SET Des = concat_ws(v_sep, C.Des, wms_field_title('Storer', 'StorerCode', v_lang) || wms_msg('Empty', v_lang))
        WHERE C.t_code IS NULL OR (C.r_extent IS NOT NULL AND coalesce(C.r_ranklay, '') = '');
    UPDATE tmp_import_chk C SET Des = concat_ws(v_sep, C.Des, wms_field_title('Storer', 'StorerCode', v_lang) || '[' || C.t_code || ']' || wms_msg('TooLong', v_lang))
        WHERE length(C.t_code) > 50 OR length(C.r_ranklay) > CASE WHEN C.r_extent = 0 THEN 6 ELSE 20 END;
    UPDATE tmp_import_chk C SET Des = concat_ws(v_sep, C.Des, wms_field_title('Storer', 'StorerName', v_lang) || wms_msg('TooLong', v_lang))
        WHERE length(C.t_name) > 100;
    UPDATE tmp_import_chk C SET Des = concat_ws(v_sep, C.Des, wms_field_title('Storer', 'Remark', v_lang) || wms_msg('TooLong', v_lang))
        WHERE length(C.t_remark) > 200;
    IF NOT v_simple THEN
        UPDATE tmp_import_chk C SET Des = concat_ws(v_sep, C.Des, wms_field_title('Storer', 'ModelID', v_lang) || wms_msg('Empty', v_lang))
            WHERE C.r_extent = 0 AND C.t_model IS NULL;
        UPDATE tmp_import_chk C SET Des = concat_ws(v_sep, C.Des, wms_field_title('Storer', 'StorerTypeID', v_lang) || wms_msg('Empty', v_lang))
            WHERE C.r_extent IN (0, 1) AND C.t_stype IS NULL;
    END IF;
    UPDATE tmp_import_chk C SET Des = concat_ws(v_sep, C.Des, wms_field_title('Storer', x.f, v_lang) || '[' || x.v || ']' || wms_msg('NotExists', v_lang))
    FROM (SELECT C3.RowNo, y.f, y.v
          FROM tmp_import_chk C3,
          LATERAL (VALUES ('ShelfTypeID', C3.t_shelf, C3.r_shelf::text), ('StorerTypeID', C3.t_stype, C3.r_stype),
                          ('PickingType', C3.t_picking, C3.r_picking::text), ('ABCType', C3.t_abc, C3.r_abc::text),
                          ('CardID', C3.t_card, C3.r_card), ('KindID', C3.t_kind, C3.r_kind), ('ItemID', C3.t_item, C3.r_item),
                          ('SeasonID', C3.t_season, C3.r_season), ('SeriesID', C3.t_series, C3.r_series),
                          ('ModelID', C3.t_model, C3.r_model), ('ClothesVersionID', C3.t_cv, C3.r_cv),
                          ('MatTypeID', C3.t_mat, C3.r_mat), ('StoreLimit', C3.t_storelimit, C3.r_storelimit::text),
                          ('StackLimit', C3.t_stacklimit, C3.r_stacklimit::text), ('StorerDirec', C3.t_direc, C3.r_direc::text)
                  ) AS y(f, v, r)
          WHERE y.v IS NOT NULL AND y.r IS NULL) x
    WHERE x.RowNo = C.RowNo;
    -- 同一仓库的储位代码：导入资料中重复、或已存在
    UPDATE tmp_import_chk C SET Des = concat_ws(v_sep, C.Des, wms_field_title('Storer', 'StorerCode', v_lang) || '[' || C.t_code || ']' || wms_msg('Repeat', v_lang))
        WHERE C.r_stock IS NOT NULL AND C.t_code IS NOT NULL
          AND EXISTS (SELECT 1 FROM tmp_import_chk C4
                      WHERE C4.r_stock = C.r_stock AND C4.t_code = C.t_code AND C4.RowNo < C.RowNo);
    UPDATE tmp_import_chk C SET Des = concat_ws(v_sep, C.Des, wms_field_title('Storer', 'StorerCode', v_lang) || '[' || C.t_code || ']' || wms_msg('Exists', v_lang))
        WHERE C.r_stock IS NOT NULL AND C.t_code IS NOT NULL
          AND EXISTS (SELECT 1 FROM Wms_Bas_Storer S
                      WHERE S.CompanyID = v_company AND S.StockID = C.r_stock AND S.StorerCode = C.t_code);

    -- 正确的行：取新的 StorerID 并存入储位表
    v_no := wms_next_storer_no(v_company);
    UPDATE tmp_import_chk C SET r_storerid = v_company || lpad((v_no + x.n - 1)::text, 8, '0')
    FROM (SELECT C5.RowNo, row_number() OVER (ORDER BY C5.RowNo) AS n FROM tmp_import_chk C5 WHERE C5.Des IS NULL) x
    WHERE x.RowNo = C.RowNo;

    INSERT INTO Wms_Bas_Storer (CompanyID, StorerID, StorerCode, StorerName, StockID, ExtentCode, SubareaID, PassagewayID,
        ShelfTypeID, PickingType, StorerTypeID, Length, Width, High, Cubage, ABCType, CardID, KindID, ItemID, SeasonID,
        YearNo, StoreLimit, StackLimit, CanMiscible, IsFrozen, IsUsed, StorerKind, Remark, AllowUsed, ModifyDTM,
        WayAreaCode, RankLayCode, StorerDirec, SeriesID, ModelID, ClothesVersionID, MatTypeID, IsStorer)
    SELECT v_company, C.r_storerid, C.t_code, coalesce(C.t_name, C.t_code), C.r_stock, C.r_extent, C.r_subarea, C.r_passway,
        C.r_shelf, C.r_picking, C.r_stype, C.r_length, C.r_width, C.r_high, C.r_cubage, C.r_abc, C.r_card, C.r_kind,
        C.r_item, C.r_season, 0, C.r_storelimit, C.r_stacklimit, C.r_canmiscible, C.r_isfrozen, C.r_isused,
        C.r_storerkind, C.t_remark, C.r_allowused, now(), C.r_way, C.r_ranklay, C.r_direc, C.r_series, C.r_model,
        C.r_cv, C.r_mat, 1
    FROM tmp_import_chk C
    WHERE C.Des IS NULL
    ORDER BY C.RowNo;

    RETURN QUERY
    SELECT CASE WHEN C.Des IS NULL THEN 0 ELSE 1 END, C.Des::varchar, v_company::varchar, C.r_storerid::varchar,
           C.t_code::varchar, coalesce(C.t_name, C.t_code)::varchar,
           C.r_stock::varchar, coalesce(C.d_stock, K.StockName)::varchar,
           C.r_extent, coalesce(C.d_extent, wms_state_name('ExtentCode', C.r_extent, v_lang))::varchar,
           C.r_subarea::varchar, coalesce(C.d_subarea, A.SubAreaCode)::varchar,
           C.r_passway::varchar, coalesce(C.d_passway, P.PasswayCode)::varchar,
           C.r_shelf::varchar, coalesce(C.d_shelf, SH.ShelfTypeName)::varchar,
           C.r_picking, coalesce(C.d_picking, wms_state_name('PickingType', C.r_picking, v_lang))::varchar,
           C.r_stype::varchar, coalesce(C.d_stype, T.StorerTypeName)::varchar,
           C.r_length, C.r_width, C.r_high, C.r_cubage,
           C.r_abc, coalesce(C.d_abc, wms_state_name('ABC', C.r_abc, v_lang))::varchar,
           C.r_card::varchar, coalesce(C.d_cardcode, CD.CardCode)::varchar, coalesce(C.d_cardname, CD.CardName)::varchar,
           C.r_kind::varchar, coalesce(C.d_kind, KD.KindName)::varchar,
           C.r_item::varchar, coalesce(C.d_item, I.ItemName)::varchar,
           C.r_season::varchar, coalesce(C.d_seasoncode, SN.SeasonCode)::varchar, coalesce(C.d_seasonname, SN.SeasonName)::varchar,
           0,
           C.r_storelimit, coalesce(C.d_storelimit, wms_state_name('StoreLimit', C.r_storelimit, v_lang))::varchar,
           C.r_stacklimit,
           C.r_canmiscible, C.r_isfrozen, C.r_isused,
           C.r_storerkind, wms_state_name('StorerKind', C.r_storerkind, v_lang)::varchar,
           C.t_remark::varchar, C.r_allowused, C.r_direc,
           C.r_series::varchar, coalesce(C.d_series, SR.SeriesName)::varchar,
           C.r_model::varchar, coalesce(C.d_model, M.ModelName)::varchar,
           C.r_cv::varchar, coalesce(C.d_cv, CV.ClothesVersionName)::varchar,
           C.r_mat::varchar, coalesce(C.d_mat, MT.MatTypeName)::varchar,
           C.r_way::varchar, C.r_ranklay::varchar
    FROM tmp_import_chk C
    LEFT JOIN Wms_Bas_Stock      K  ON K.StockID = C.r_stock
    LEFT JOIN Wms_Bas_SubArea    A  ON A.SubAreaID = C.r_subarea
    LEFT JOIN Wms_Bas_Passway    P  ON P.PasswayID = C.r_passway
    LEFT JOIN SD_Bas_ShelfType   SH ON SH.ShelfTypeID = C.r_shelf
    LEFT JOIN Wms_Bas_StorerType T  ON T.StorerTypeID = C.r_stype
    LEFT JOIN Bas_Card           CD ON CD.CardID = C.r_card
    LEFT JOIN Bas_Kind           KD ON KD.KindID = C.r_kind
    LEFT JOIN Bas_Item           I  ON I.ItemID = C.r_item
    LEFT JOIN Bas_Season         SN ON SN.SeasonID = C.r_season
    LEFT JOIN Bas_Series         SR ON SR.SeriesID = C.r_series
    LEFT JOIN Bas_Model          M  ON M.ModelID = C.r_model
    LEFT JOIN Bas_ClothesVersion CV ON CV.ClothesVersionID = C.r_cv
    LEFT JOIN Bas_MatType        MT ON MT.MatTypeID = C.r_mat
    ORDER BY C.RowNo;

    DROP TABLE pg_temp.tmp_import_chk;
    DROP TABLE pg_temp.tmp_import;
END;
$$;

-- ---------------------------------------------------------------------
-- spWMS_StorerBatchAdd：批量新增储位
--   在上级储位（ParentID，空 = 顶层）之下、仓库 StockID 中新增 BatchNumber 个储位：
--   代码 = 前缀 + 流水号（宽度 = 流水方式的长度，从流水方式的数值开始，每次加 StepNo），
--   名称 = 代码 + 下一级名称，层级 = 上级层级 + 1，全编号 = 上级全编号 + 代码（代码已以上级全编号开头时即为代码）；
--   IsStorer 1 = 末阶的实际储位，0 = 中间节点。代码在该仓库已存在时报错，不新增任何储位。
--   返回新增的笔数。
-- ---------------------------------------------------------------------
CREATE OR REPLACE FUNCTION spWMS_StorerBatchAdd(
    p_CompanyID text, p_StockID text, p_PrefixCode text, p_Example text, p_BatchNumber integer,
    p_PrefixLength integer, p_StepNo integer, p_NextStorerDesc text, p_ParentID text,
    p_ShelfTypeID text, p_StorerTypeID text, p_Length text, p_Width text, p_High text, p_Cubage text,
    p_ABCType text, p_PickingType text, p_StoreKind text, p_StoreLimit text, p_CardID text, p_KindID text,
    p_CanMiscible boolean, p_IsFrozen boolean, p_IsUsed boolean, p_Remark text, p_AllowUsed boolean,
    p_StackLimit text, p_IsStorer integer)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    v_company text := btrim(coalesce(p_CompanyID, ''));
    v_stock   text := btrim(coalesce(p_StockID, ''));
    v_prefix  text := coalesce(p_PrefixCode, '');
    v_example text := btrim(coalesce(p_Example, ''));
    v_width   integer := greatest(coalesce(p_PrefixLength, 0), 0);
    v_step    integer := coalesce(nullif(p_StepNo, 0), 1);
    v_parent  Wms_Bas_Storer%ROWTYPE;
    v_level   integer := 1;
    v_full    text := '';
    v_start   bigint;
    v_no      bigint;
    v_code    text;
    v_serial  text;
    v_dup     text;
    v_codes   text[] := ARRAY[]::text[];
    i         integer;
BEGIN
    IF v_stock = '' OR NOT EXISTS (SELECT 1 FROM Wms_Bas_Stock K WHERE K.CompanyID = v_company AND K.StockID = v_stock) THEN
        RAISE EXCEPTION '仓库[%]不存在', v_stock;
    END IF;
    IF coalesce(p_BatchNumber, 0) <= 0 THEN
        RETURN 0;
    END IF;

    IF nullif(btrim(coalesce(p_ParentID, '')), '') IS NOT NULL THEN
        SELECT * INTO v_parent FROM Wms_Bas_Storer S WHERE S.CompanyID = v_company AND S.StorerID = btrim(p_ParentID);
        IF NOT FOUND THEN
            RAISE EXCEPTION '上级储位[%]不存在', p_ParentID;
        END IF;
        v_level := coalesce(v_parent.StorerLevel, 0) + 1;
        v_full  := coalesce(v_parent.FullCode, '');
    END IF;

    v_start := CASE WHEN v_example ~ '^[0-9]{1,18}$' THEN v_example::bigint ELSE 1 END;
    IF v_width = 0 THEN
        v_width := greatest(length(v_example), 1);
    END IF;

    FOR i IN 0 .. p_BatchNumber - 1 LOOP
        v_serial := (v_start + i * v_step)::text;
        IF length(v_serial) < v_width THEN
            v_serial := lpad(v_serial, v_width, '0');
        END IF;
        v_codes := v_codes || (v_prefix || v_serial);
    END LOOP;

    SELECT S.StorerCode INTO v_dup FROM Wms_Bas_Storer S
    WHERE S.CompanyID = v_company AND S.StockID = v_stock AND S.StorerCode = ANY (v_codes)
    ORDER BY S.StorerCode LIMIT 1;
    IF v_dup IS NOT NULL THEN
        RAISE EXCEPTION '储位代码[%]已存在，不能重复！', v_dup;
    END IF;

    v_no := wms_next_storer_no(v_company);
    FOREACH v_code IN ARRAY v_codes LOOP
        INSERT INTO Wms_Bas_Storer (CompanyID, StorerID, StorerCode, StorerName, StockID, ExtentCode, SubareaID, PassagewayID,
            ShelfTypeID, PickingType, StorerTypeID, Length, Width, High, Cubage, ABCType, CardID, KindID, YearNo,
            StoreLimit, StackLimit, CanMiscible, IsFrozen, IsUsed, StorerKind, Remark, AllowUsed, ModifyDTM,
            WayAreaCode, RankLayCode, StorerDirec, ParentID, FullCode, StorerLevel, StoreKind, IsStorer)
        VALUES (v_company, v_company || lpad(v_no::text, 8, '0'), v_code,
            left(v_code || coalesce(p_NextStorerDesc, ''), 100), v_stock,
            v_parent.ExtentCode, v_parent.SubareaID, v_parent.PassagewayID,
            nullif(btrim(p_ShelfTypeID), ''), nullif(btrim(p_PickingType), '')::integer, nullif(btrim(p_StorerTypeID), ''),
            coalesce(nullif(btrim(p_Length), '')::numeric, 0), coalesce(nullif(btrim(p_Width), '')::numeric, 0),
            coalesce(nullif(btrim(p_High), '')::numeric, 0), coalesce(nullif(btrim(p_Cubage), '')::numeric, 0),
            nullif(btrim(p_ABCType), '')::integer, nullif(btrim(p_CardID), ''), nullif(btrim(p_KindID), ''), 0,
            nullif(btrim(p_StoreLimit), '')::integer, nullif(btrim(p_StackLimit), '')::integer,
            coalesce(p_CanMiscible, false), coalesce(p_IsFrozen, false), coalesce(p_IsUsed, false), 2,
            nullif(p_Remark, ''), coalesce(p_AllowUsed, true), now(),
            '', v_code, 4, nullif(btrim(coalesce(p_ParentID, '')), ''),
            CASE WHEN v_full <> '' AND left(v_code, length(v_full)) = v_full THEN v_code ELSE v_full || v_code END, v_level,
            nullif(btrim(p_StoreKind), '')::integer, coalesce(p_IsStorer, 1));
        v_no := v_no + 1;
    END LOOP;
    RETURN array_length(v_codes, 1);
END;
$$;
