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
    ModifyDTM      timestamp    DEFAULT now()
);

-- 仓管仓库
CREATE VIEW vwWMS_Stock AS
SELECT CompanyID, StockID, StockCode, StockName, IsObject, IsStorer, AllowUsed, ModifyDTM
FROM   Wms_Bas_Stock
WHERE  IsStorer = 1;

-- 全部仓库
CREATE VIEW vwWMS_BasStock AS
SELECT CompanyID, StockID, StockCode, StockName, IsObject, IsStorer, AllowUsed, ModifyDTM
FROM   Wms_Bas_Stock;

-- 分区
CREATE TABLE Wms_Bas_SubArea (
    CompanyID      varchar(8)   NOT NULL,
    SubAreaID      varchar(16)  NOT NULL PRIMARY KEY,
    SubAreaCode    varchar(50)  NOT NULL,
    SubAreaName    varchar(100),
    StockID        varchar(16),
    AllowUsed      boolean      NOT NULL DEFAULT true,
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
    ModifyDTM      timestamp    DEFAULT now()
);

-- 储位类型（仓管 Wms_Bas_StorerType）与货架类型（SD_Bas_ShelfType）：同样的栏位，前缀为 StorerType、ShelfType
DO $$
DECLARE
    t text[];
BEGIN
    FOREACH t SLICE 1 IN ARRAY ARRAY[['Wms_Bas_StorerType', 'StorerType'], ['SD_Bas_ShelfType', 'ShelfType']] LOOP
        EXECUTE format('CREATE TABLE %1$s (
            CompanyID   varchar(8)    NOT NULL,
            %2$sID      varchar(16)   NOT NULL PRIMARY KEY,
            %2$sCode    varchar(50)   NOT NULL,
            %2$sName    varchar(100),
            Length      numeric(18,2) NOT NULL DEFAULT 0,
            Width       numeric(18,2) NOT NULL DEFAULT 0,
            High        numeric(18,2) NOT NULL DEFAULT 0,
            Cubage      numeric(18,2) NOT NULL DEFAULT 0,
            AllowUsed   boolean       NOT NULL DEFAULT true,
            ModifyDTM   timestamp     DEFAULT now())', t[1], t[2]);
    END LOOP;
END;
$$;

-- 储位类型（与仓管的储位类型为同一资料）
CREATE VIEW SD_Bas_StorerType AS
SELECT * FROM Wms_Bas_StorerType;

-- 款型可用的储位类型
CREATE TABLE Wms_Bas_StorerTypeSub (
    CompanyID       varchar(8)  NOT NULL,
    StorerTypeSubID varchar(16) NOT NULL PRIMARY KEY,
    ModelID         varchar(16) NOT NULL,
    StorerTypeID    varchar(16) NOT NULL,
    ModifyDTM       timestamp   DEFAULT now(),
    UNIQUE (CompanyID, ModelID, StorerTypeID)
);

-- 品牌、类别、品项、季节、系列、款型、版型、材质类型：表 Bas_<前缀>，栏位 <前缀>ID、<前缀>Code、<前缀>Name
DO $$
DECLARE
    p text;
BEGIN
    FOREACH p IN ARRAY ARRAY['Card', 'Kind', 'Item', 'Season', 'Series', 'Model', 'ClothesVersion', 'MatType'] LOOP
        EXECUTE format('CREATE TABLE Bas_%1$s (
            CompanyID   varchar(8)   NOT NULL,
            %1$sID      varchar(16)  NOT NULL PRIMARY KEY,
            %1$sCode    varchar(50)  NOT NULL,
            %1$sName    varchar(100),
            AllowUsed   boolean      NOT NULL DEFAULT true,
            ModifyDTM   timestamp    DEFAULT now())', p);
    END LOOP;
END;
$$;

-- 往来单位（厂商/客户）
CREATE TABLE Bas_InterCompany (
    CompanyID      varchar(8)   NOT NULL,
    VendCustID     varchar(16)  NOT NULL PRIMARY KEY,
    VendCustCode   varchar(50)  NOT NULL,
    VendCustName   varchar(100),
    ModifyDTM      timestamp    DEFAULT now()
);

-- 人员（StockID = 所属作业组/仓库）
CREATE TABLE Bas_Personnel (
    CompanyID      varchar(8)   NOT NULL,
    PersonnelID    varchar(16)  NOT NULL PRIMARY KEY,
    PersonnelCode  varchar(50)  NOT NULL,
    PersonnelName  varchar(100),
    StockID        varchar(16),
    ModifyDTM      timestamp    DEFAULT now()
);

CREATE VIEW vwWMS_Personnel AS
SELECT CompanyID, StockID, PersonnelID, PersonnelCode, PersonnelName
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
    CartType       varchar(50),
    ModifyDTM      timestamp    DEFAULT now()
);

-- 用户、角色与用户角色（权限资料）
CREATE TABLE Sys_User (
    CompanyID      varchar(8)   NOT NULL,
    UserID         varchar(16)  NOT NULL PRIMARY KEY,
    UserCode       varchar(50)  NOT NULL,
    UserName       varchar(100),
    ModifyDTM      timestamp    DEFAULT now()
);

CREATE TABLE Sys_Role (
    CompanyID      varchar(8)   NOT NULL,
    RoleID         varchar(16)  NOT NULL PRIMARY KEY,
    RoleCode       varchar(50)  NOT NULL,
    RoleName       varchar(100),
    ModifyDTM      timestamp    DEFAULT now()
);

CREATE TABLE Sys_UserRole (
    CompanyID      varchar(8)   NOT NULL,
    UserRoleID     varchar(16)  NOT NULL PRIMARY KEY,
    UserID         varchar(16)  NOT NULL,
    RoleID         varchar(16)  NOT NULL,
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
       PT.CNStateName       AS PickingTypeName,
       AB.CNStateName       AS ABCTypeName,
       A.SubAreaCode,
       A.SubAreaCode        AS SubAreaName,
       P.PasswayCode,
       P.PasswayCode        AS PasswayName,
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
LEFT JOIN Sys_State          PT ON PT.StateFixFlag = 'PickingType'     AND PT.StateType = S.PickingType
LEFT JOIN Sys_State          AB ON AB.StateFixFlag = 'ABC'             AND AB.StateType = S.ABCType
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
--   Opera 0：按条件（WhereSql，以 " And B." 开头，B = 储位资料视图）查询公司的储位；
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
        'SELECT 0, 0, B.CompanyID, B.StorerID, B.StorerCode, B.StockName, B.SubAreaCode, B.PasswayCode,
                wms_state_name(''ABC'', B.ABCType, $2)::varchar,
                B.CardID, B.CardName, B.KindID, B.KindName, B.ModelID, B.ModelName,
                B.SeasonID, B.SeasonName, B.StorerTypeID, B.StorerTypeName,
                B.CanMiscible, B.IsFrozen, B.StorerKind, B.ExtentCode
           FROM vwWMS_Bas_Storer B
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
--   建立临时表 tmp_import（= #Tmp_Import，栏位为储位资料的字段），执行 SqlCommand 的 INSERT 语句，
--   把输入的代码/名称转为ID，按储位资料画面的检查规则检查每一行，
--   全部正确时以新的 StorerID 存入 Wms_Bas_Storer；有错误的行时不存入任何行（由导入检查画面只保存正确的行）。
--   返回全部行（IsWrong 0/1，WrongDes 错误说明）。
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
    v_sep     text;
    v_simple  boolean;
    v_cols    text;
    v_trim    text;
    v_stmt    text;
    v_no      bigint;
BEGIN
    v_sep := CASE WHEN v_lang IN ('CN', 'TW') THEN '；' ELSE '; ' END;
    -- 收费标准客户（简化的储位画面）：款型、储位类型不必输入
    v_simple := coalesce((SELECT btrim(D.SysParaValue) FROM Sys_ParameterDetail D
                          WHERE D.CompanyID = v_company AND D.SysParaCode = 'C0035'), '0') = '1';

    -- #Tmp_Import：储位资料的全部字段（文字）；载入后去掉前后空白，空字符串为 NULL
    SELECT string_agg(f || ' varchar', ', '), string_agg(format('%1$s = nullif(btrim(%1$s), '''')', f), ', ')
    INTO v_cols, v_trim
    FROM (SELECT lower(F.FieldName) AS f FROM Sys_SingleField F WHERE F.ModuleCode = 'Storer') x;

    IF to_regclass('pg_temp.tmp_import') IS NOT NULL THEN DROP TABLE pg_temp.tmp_import; END IF;
    IF to_regclass('pg_temp.tmp_import_chk') IS NOT NULL THEN DROP TABLE pg_temp.tmp_import_chk; END IF;
    EXECUTE 'CREATE TEMP TABLE tmp_import (importrowno bigserial, ' || v_cols || ')';
    FOR v_stmt IN SELECT s FROM wms_split_sql(regexp_replace(coalesce($3, ''), '#tmp_import\M', 'tmp_import', 'gi')) AS s LOOP
        EXECUTE v_stmt;
    END LOOP;
    EXECUTE 'UPDATE tmp_import SET ' || v_trim;

    -- 输入的代码/名称转为ID；默认值同画面：区域类型决定储位类别、代码拆分、拣货类型、储位限制与可否混放
    CREATE TEMP TABLE tmp_import_chk AS
    SELECT I.*, R.r_stock, R.r_extent, R.r_stype, A.r_subarea, P.r_passway,
           wms_base_id('SD_Bas_ShelfType', 'ShelfType', v_company, I.shelftypename)::varchar AS r_shelf,
           wms_base_id('Bas_Card', 'Card', v_company, coalesce(I.cardcode, I.cardname))::varchar AS r_card,
           wms_base_id('Bas_Kind', 'Kind', v_company, I.kindname)::varchar AS r_kind,
           wms_base_id('Bas_Item', 'Item', v_company, I.itemname)::varchar AS r_item,
           wms_base_id('Bas_Season', 'Season', v_company, coalesce(I.seasoncode, I.seasonname))::varchar AS r_season,
           wms_base_id('Bas_Series', 'Series', v_company, I.seriesname)::varchar AS r_series,
           wms_base_id('Bas_Model', 'Model', v_company, I.modelname)::varchar AS r_model,
           wms_base_id('Bas_ClothesVersion', 'ClothesVersion', v_company, I.clothesversionname)::varchar AS r_cv,
           wms_base_id('Bas_MatType', 'MatType', v_company, I.mattypename)::varchar AS r_mat,
           wms_state_type('ABC', I.abctypename, v_lang) AS r_abc,
           CASE WHEN R.r_extent IN (2, 3) OR I.pickingtypename IS NOT NULL
                THEN wms_state_type('PickingType', I.pickingtypename, v_lang) ELSE 1 END AS r_picking,
           CASE WHEN R.r_extent IN (2, 3) THEN NULL ELSE 2 END AS r_storelimit,
           CASE WHEN R.r_extent IN (2, 3) THEN false ELSE wms_to_bool(I.canmiscible, false) END AS r_canmiscible,
           CASE R.r_extent WHEN 2 THEN 1 WHEN 3 THEN 3 ELSE 2 END AS r_storerkind,
           CASE R.r_extent WHEN 0 THEN left(I.storercode, 2) WHEN 1 THEN left(I.storercode, 1) ELSE '' END::varchar AS r_way,
           CASE R.r_extent WHEN 0 THEN substr(I.storercode, 3) WHEN 1 THEN substr(I.storercode, 2) ELSE I.storercode END::varchar AS r_ranklay,
           coalesce(T.Length, 0)::numeric(18,2) AS r_length, coalesce(T.Width, 0)::numeric(18,2) AS r_width,
           coalesce(T.High, 0)::numeric(18,2) AS r_high, coalesce(T.Cubage, 0)::numeric(18,2) AS r_cubage,
           NULL::varchar AS Des, NULL::varchar AS r_storerid
    FROM tmp_import I
    CROSS JOIN LATERAL (
        SELECT (SELECT K.StockID FROM Wms_Bas_Stock K
                WHERE K.CompanyID = v_company AND I.stockname IN (K.StockCode, K.StockName, K.StockID)
                ORDER BY (K.StockCode = I.stockname) DESC, K.StockID LIMIT 1) AS r_stock,
               wms_state_type('ExtentCode', I.extentname, v_lang) AS r_extent,
               wms_base_id('Wms_Bas_StorerType', 'StorerType', v_company, I.storertypename)::varchar AS r_stype) R
    LEFT JOIN LATERAL (
        SELECT A.SubAreaID AS r_subarea FROM Wms_Bas_SubArea A
        WHERE A.CompanyID = v_company AND A.StockID = R.r_stock AND A.AllowUsed
          AND I.subareaname IN (A.SubAreaCode, A.SubAreaName, A.SubAreaID)
        ORDER BY (A.SubAreaCode = I.subareaname) DESC, A.SubAreaID LIMIT 1) A ON true
    LEFT JOIN LATERAL (
        SELECT P.PasswayID AS r_passway FROM Wms_Bas_Passway P
        WHERE P.CompanyID = v_company AND P.StockID = R.r_stock AND P.AllowUsed
          AND (A.r_subarea IS NULL OR P.SubAreaID IS NULL OR P.SubAreaID = A.r_subarea)
          AND I.passwayname IN (P.PasswayCode, P.PasswayName, P.PasswayID)
        ORDER BY (P.SubAreaID = A.r_subarea) DESC NULLS LAST, (P.PasswayCode = I.passwayname) DESC, P.PasswayID
        LIMIT 1) P ON true
    LEFT JOIN Wms_Bas_StorerType T ON T.StorerTypeID = R.r_stype;

    -- 检查（同储位资料画面的 CheckData）：每项为 (不符合, 字段, 提示, 输入值)，按顺序以分隔符连接；
    -- “不存在”只在有输入值时检查
    UPDATE tmp_import_chk C SET Des = x.des
    FROM (SELECT C2.importrowno,
                 string_agg(wms_field_title('Storer', m.f, v_lang) || coalesce('[' || m.v || ']', '') || wms_msg(m.k, v_lang),
                            v_sep ORDER BY m.n) AS des
          FROM tmp_import_chk C2
          CROSS JOIN LATERAL (VALUES
              (1,  C2.stockname IS NULL, 'StockID', 'Empty', NULL),
              (2,  C2.r_stock IS NULL, 'StockID', 'NotExists', C2.stockname),
              (3,  C2.extentname IS NULL, 'ExtentCode', 'Empty', NULL),
              (4,  C2.r_extent IS NULL, 'ExtentCode', 'NotExists', C2.extentname),
              (5,  C2.r_extent IN (0, 1) AND C2.subareaname IS NULL, 'SubareaID', 'Empty', NULL),
              (6,  C2.r_stock IS NOT NULL AND C2.r_subarea IS NULL, 'SubareaID', 'NotExists', C2.subareaname),
              (7,  C2.r_extent = 0 AND C2.passwayname IS NULL, 'PassagewayID', 'Empty', NULL),
              (8,  C2.r_stock IS NOT NULL AND C2.r_passway IS NULL, 'PassagewayID', 'NotExists', C2.passwayname),
              (9,  C2.storercode IS NULL OR (C2.r_extent IS NOT NULL AND coalesce(C2.r_ranklay, '') = ''), 'StorerCode', 'Empty', NULL),
              (10, length(C2.storercode) > 50 OR length(C2.r_ranklay) > CASE WHEN C2.r_extent = 0 THEN 6 ELSE 20 END,
                   'StorerCode', 'TooLong', C2.storercode),
              (11, length(C2.storername) > 100, 'StorerName', 'TooLong', NULL),
              (12, length(C2.remark) > 200, 'Remark', 'TooLong', NULL),
              (13, NOT v_simple AND C2.r_extent = 0 AND C2.modelname IS NULL, 'ModelID', 'Empty', NULL),
              (14, NOT v_simple AND C2.r_extent IN (0, 1) AND C2.storertypename IS NULL, 'StorerTypeID', 'Empty', NULL),
              (15, C2.r_shelf IS NULL, 'ShelfTypeID', 'NotExists', C2.shelftypename),
              (16, C2.r_stype IS NULL, 'StorerTypeID', 'NotExists', C2.storertypename),
              (17, C2.r_picking IS NULL, 'PickingType', 'NotExists', C2.pickingtypename),
              (18, C2.r_abc IS NULL, 'ABCType', 'NotExists', C2.abctypename),
              (19, C2.r_card IS NULL, 'CardID', 'NotExists', coalesce(C2.cardcode, C2.cardname)),
              (20, C2.r_kind IS NULL, 'KindID', 'NotExists', C2.kindname),
              (21, C2.r_item IS NULL, 'ItemID', 'NotExists', C2.itemname),
              (22, C2.r_season IS NULL, 'SeasonID', 'NotExists', coalesce(C2.seasoncode, C2.seasonname)),
              (23, C2.r_series IS NULL, 'SeriesID', 'NotExists', C2.seriesname),
              (24, C2.r_model IS NULL, 'ModelID', 'NotExists', C2.modelname),
              (25, C2.r_cv IS NULL, 'ClothesVersionID', 'NotExists', C2.clothesversionname),
              (26, C2.r_mat IS NULL, 'MatTypeID', 'NotExists', C2.mattypename),
              -- 同一仓库的储位代码：导入资料中重复、或已存在
              (27, EXISTS (SELECT 1 FROM tmp_import_chk C3
                           WHERE C3.r_stock = C2.r_stock AND C3.storercode = C2.storercode AND C3.importrowno < C2.importrowno),
                   'StorerCode', 'Repeat', C2.storercode),
              (28, EXISTS (SELECT 1 FROM Wms_Bas_Storer S
                           WHERE S.CompanyID = v_company AND S.StockID = C2.r_stock AND S.StorerCode = C2.storercode),
                   'StorerCode', 'Exists', C2.storercode)
          ) AS m(n, bad, f, k, v)
          WHERE m.bad AND (m.k <> 'NotExists' OR m.v IS NOT NULL)
          GROUP BY C2.importrowno) x
    WHERE x.importrowno = C.importrowno;

    -- 全部正确：取新的 StorerID 并存入储位表（其余字段取表的默认值）
    IF NOT EXISTS (SELECT 1 FROM tmp_import_chk C4 WHERE C4.Des IS NOT NULL) THEN
        v_no := wms_next_storer_no(v_company);
        UPDATE tmp_import_chk C SET r_storerid = v_company || lpad((v_no + x.n - 1)::text, 8, '0')
        FROM (SELECT C4.importrowno, row_number() OVER (ORDER BY C4.importrowno) AS n FROM tmp_import_chk C4 WHERE C4.Des IS NULL) x
        WHERE x.importrowno = C.importrowno;

        INSERT INTO Wms_Bas_Storer (CompanyID, StorerID, StorerCode, StorerName, StockID, ExtentCode, SubareaID, PassagewayID,
            ShelfTypeID, PickingType, StorerTypeID, Length, Width, High, Cubage, ABCType, CardID, KindID, ItemID, SeasonID,
            StoreLimit, CanMiscible, StorerKind, Remark, WayAreaCode, RankLayCode, SeriesID, ModelID, ClothesVersionID, MatTypeID)
        SELECT v_company, C.r_storerid, C.storercode, coalesce(C.storername, C.storercode), C.r_stock, C.r_extent, C.r_subarea, C.r_passway,
            C.r_shelf, C.r_picking, C.r_stype, C.r_length, C.r_width, C.r_high, C.r_cubage, C.r_abc, C.r_card, C.r_kind, C.r_item, C.r_season,
            C.r_storelimit, C.r_canmiscible, C.r_storerkind, C.remark, C.r_way, C.r_ranklay, C.r_series, C.r_model, C.r_cv, C.r_mat
        FROM tmp_import_chk C
        WHERE C.Des IS NULL
        ORDER BY C.importrowno;
    END IF;

    RETURN QUERY
    SELECT CASE WHEN C.Des IS NULL THEN 0 ELSE 1 END, C.Des, v_company::varchar, C.r_storerid,
           C.storercode, coalesce(C.storername, C.storercode), C.r_stock, C.stockname, C.r_extent, C.extentname,
           C.r_subarea, C.subareaname, C.r_passway, C.passwayname, C.r_shelf, C.shelftypename,
           C.r_picking, coalesce(C.pickingtypename, wms_state_name('PickingType', C.r_picking, v_lang))::varchar,
           C.r_stype, C.storertypename, C.r_length, C.r_width, C.r_high, C.r_cubage,
           C.r_abc, C.abctypename, C.r_card, coalesce(C.cardcode, CD.CardCode), coalesce(C.cardname, CD.CardName),
           C.r_kind, C.kindname, C.r_item, C.itemname,
           C.r_season, coalesce(C.seasoncode, SN.SeasonCode), coalesce(C.seasonname, SN.SeasonName), 0,
           C.r_storelimit, wms_state_name('StoreLimit', C.r_storelimit, v_lang)::varchar, NULL::integer,
           C.r_canmiscible, false, false, C.r_storerkind, wms_state_name('StorerKind', C.r_storerkind, v_lang)::varchar,
           C.remark, true, 4,
           C.r_series, C.seriesname, C.r_model, C.modelname, C.r_cv, C.clothesversionname, C.r_mat, C.mattypename,
           C.r_way, C.r_ranklay
    FROM tmp_import_chk C
    LEFT JOIN Bas_Card   CD ON CD.CardID = C.r_card
    LEFT JOIN Bas_Season SN ON SN.SeasonID = C.r_season
    ORDER BY C.importrowno;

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
