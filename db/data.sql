-- WMS 基础资料数据库的参考资料：状态、模块定义、字段定义、引用关系、同步模块、系统参数。
-- 不含业务资料。可在新建的数据库上重复执行。

SET client_min_messages = warning;

-- =====================================================================
-- Sys_State 状态值
-- =====================================================================
INSERT INTO Sys_State (StateID, StateFixFlag, StateType, CNStateName, TWStateName, ENStateName, JPStateName, KRStateName, AllowUsed)
SELECT CASE WHEN v.f = 'DataLanguage' THEN v.sid ELSE v.t::text END, v.f, v.t, v.cn, v.tw, v.en, v.cn, v.en, true
FROM (VALUES
    -- 区域类型
    ('ExtentCode', 0, NULL, '分拣仓位', '分揀倉位', 'Picking storer'),
    ('ExtentCode', 1, NULL, '集合仓位', '集合倉位', 'Collective storer'),
    ('ExtentCode', 2, NULL, '暂存区',   '暫存區',   'Staging area'),
    ('ExtentCode', 3, NULL, '虚拟仓位', '虛擬倉位', 'Virtual storer'),
    -- 储位类别
    ('StorerKind', -1, NULL, '全部',     '全部',     'All'),
    ('StorerKind', 0,  NULL, '默认储位', '默認儲位', 'Default storer'),
    ('StorerKind', 1,  NULL, '暂存储位', '暫存儲位', 'Staging storer'),
    ('StorerKind', 2,  NULL, '普通储位', '普通儲位', 'Normal storer'),
    ('StorerKind', 3,  NULL, '虚拟储位', '虛擬儲位', 'Virtual storer'),
    ('StorerKind', 4,  NULL, '收货储位', '收貨儲位', 'Receiving storer'),
    ('StorerKind', 5,  NULL, '发货储位', '發貨儲位', 'Shipping storer'),
    ('StorerKind', 6,  NULL, '差异储位', '差異儲位', 'Difference storer'),
    ('StorerKind', 7,  NULL, '退货储位', '退貨儲位', 'Return storer'),
    -- ABC分类
    ('ABC', 1, NULL, 'A类', 'A類', 'Class A'),
    ('ABC', 2, NULL, 'B类', 'B類', 'Class B'),
    ('ABC', 3, NULL, 'C类', 'C類', 'Class C'),
    -- 复选条件
    ('CheckBoxList', -1, NULL, '全部', '全部', 'All'),
    ('CheckBoxList', 0,  NULL, '否',   '否',   'No'),
    ('CheckBoxList', 1,  NULL, '是',   '是',   'Yes'),
    -- 拣货类型
    ('PickingType', 1, NULL, '散件拣货', '散件揀貨', 'Piece picking'),
    ('PickingType', 2, NULL, '整箱拣货', '整箱揀貨', 'Case picking'),
    -- 储位限制
    ('StoreLimit', 1, NULL, '单一货品', '單一貨品', 'Single goods'),
    ('StoreLimit', 2, NULL, '不限',     '不限',     'No limit'),
    -- 堆栈限制
    ('StackLimit', 1, NULL, '不可堆放', '不可堆放', 'No stacking'),
    ('StackLimit', 2, NULL, '可堆放',   '可堆放',   'Stacking allowed'),
    -- 储位方向
    ('WMS_StorerDirec', 1, NULL, '正向', '正向', 'Forward'),
    ('WMS_StorerDirec', 2, NULL, '反向', '反向', 'Backward'),
    ('WMS_StorerDirec', 3, NULL, '双向', '雙向', 'Both ways'),
    ('WMS_StorerDirec', 4, NULL, '不限', '不限', 'Any'),
    -- 储位种类
    ('StoreKind', 1, NULL, '地面储位', '地面儲位', 'Floor storer'),
    ('StoreKind', 2, NULL, '货架储位', '貨架儲位', 'Shelf storer'),
    ('StoreKind', 3, NULL, '阁楼储位', '閣樓儲位', 'Mezzanine storer'),
    -- 储位层级名称（= Wms_Bas_StorerCodeRule.RlueCode）
    ('NextStorer', 1, NULL, '区', '區', 'Zone'),
    ('NextStorer', 2, NULL, '排', '排', 'Row'),
    ('NextStorer', 3, NULL, '层', '層', 'Layer'),
    ('NextStorer', 4, NULL, '位', '位', 'Position'),
    -- 下载时间段
    ('BC_DowSalOrder', 1, NULL, '最近2小时',   '最近2小時',   'Last 2 hours'),
    ('BC_DowSalOrder', 2, NULL, '最近一天',    '最近一天',    'Last day'),
    ('BC_DowSalOrder', 3, NULL, '最近三天',    '最近三天',    'Last 3 days'),
    ('BC_DowSalOrder', 4, NULL, '最近半个月',  '最近半個月',  'Last half month'),
    ('BC_DowSalOrder', 5, NULL, '最近一个月',  '最近一個月',  'Last month'),
    ('BC_DowSalOrder', 6, NULL, '最近三个月',  '最近三個月',  'Last 3 months'),
    ('BC_DowSalOrder', 7, NULL, '自定义',      '自定義',      'Custom'),
    -- 资料语言
    ('DataLanguage', 1, 'CN', '简体中文', '簡體中文', 'Simplified Chinese'),
    ('DataLanguage', 2, 'TW', '繁体中文', '繁體中文', 'Traditional Chinese'),
    ('DataLanguage', 3, 'EN', '英文',     '英文',     'English'),
    ('DataLanguage', 4, 'JP', '日文',     '日文',     'Japanese'),
    ('DataLanguage', 5, 'KR', '韩文',     '韓文',     'Korean')
) AS v(f, t, sid, cn, tw, en)
ON CONFLICT DO NOTHING;

-- =====================================================================
-- Sys_SingleInfo 模块定义
-- =====================================================================
INSERT INTO Sys_SingleInfo (ModuleCode, CNSingleTitle, TWSingleTitle, ENSingleTitle, JPSingleTitle, KRSingleTitle,
                            KeyFieldName, ObjFlag, IsISN, FormatDigits, TableName, ViewName)
SELECT v.m, v.cn, v.tw, v.en, v.cn, v.en, v.k, v.t, v.isn, 8, v.t, v.vw
FROM (VALUES
    ('Storer',          '储位资料',     '儲位資料',     'Storers',             'StorerID',        '5', 'Wms_Bas_Storer',         'vwWMS_Bas_Storer'),
    ('Stock',           '仓库资料',     '倉庫資料',     'Warehouses',          'StockID',         '5', 'Wms_Bas_Stock',          ''),
    ('SysState',        '系统状态',     '系統狀態',     'System states',       'StateType',       '0', 'Sys_State',              ''),
    ('StorerType',      '储位类型',     '儲位類型',     'Storer types',        'StorerTypeID',    '5', 'Wms_Bas_StorerType',     ''),
    ('ShelfType',       '货架类型',     '貨架類型',     'Shelf types',         'ShelfTypeID',     '5', 'SD_Bas_ShelfType',       ''),
    ('Kind',            '类别资料',     '類別資料',     'Categories',          'KindID',          '5', 'Bas_Kind',               ''),
    ('Card',            '品牌资料',     '品牌資料',     'Brands',              'CardID',          '5', 'Bas_Card',               ''),
    ('StorerCodeRule',  '储位编码规则', '儲位編碼規則', 'Storer code rules',   'Seq',             '0', 'Wms_Bas_StorerCodeRule', ''),
    ('SubArea',         '分区资料',     '分區資料',     'Sub-areas',           'SubAreaID',       '5', 'Wms_Bas_SubArea',        ''),
    ('Passway',         '通道资料',     '通道資料',     'Passageways',         'PasswayID',       '5', 'Wms_Bas_Passway',        ''),
    ('Model',           '款型资料',     '款型資料',     'Models',              'ModelID',         '5', 'Bas_Model',              ''),
    ('Season',          '季节资料',     '季節資料',     'Seasons',             'SeasonID',        '5', 'Bas_Season',             ''),
    ('Item',            '品项资料',     '品項資料',     'Items',               'ItemID',          '5', 'Bas_Item',               ''),
    ('Series',          '系列资料',     '系列資料',     'Series',              'SeriesID',        '5', 'Bas_Series',             ''),
    ('ClothesVersion',  '版型资料',     '版型資料',     'Clothes versions',    'ClothesVersionID','5', 'Bas_ClothesVersion',     ''),
    ('MatType',         '材质类型',     '材質類型',     'Material types',      'MatTypeID',       '5', 'Bas_MatType',            ''),
    ('StorerTypeSub',   '款型储位类型', '款型儲位類型', 'Storer types of models','StorerTypeSubID','5', 'Wms_Bas_StorerTypeSub', '')
) AS v(m, cn, tw, en, k, isn, t, vw)
ON CONFLICT DO NOTHING;

-- =====================================================================
-- Sys_SingleField 字段定义
-- =====================================================================
-- 储位资料：列表显示字段（ShowFlag 1）在前，其余为标签与编辑控件的标题
INSERT INTO Sys_SingleField (ModuleCode, FieldName, CNFieldTitle, TWFieldTitle, ENFieldTitle, JPFieldTitle, KRFieldTitle,
                             ShowFlag, ControlType, FieldType, ControlWidth, ShowSequence, DisplayFormat, IsLanguage)
SELECT 'Storer', v.f, v.cn, v.tw, v.en, v.cn, v.en, v.sf, v.ct, v.ft, v.w, v.seq, '', v.lan
FROM (VALUES
    ('StorerCode',         '储位代码',   '儲位代碼',   'Storer code',       1, 'text',  'String',  100,  1, 0),
    ('StorerName',         '储位名称',   '儲位名稱',   'Storer name',       1, 'text',  'String',  150,  2, 1),
    ('StockName',          '仓库',       '倉庫',       'Warehouse',         1, 'text',  'String',  120,  3, 0),
    ('ExtentName',         '区域类型',   '區域類型',   'Area type',         1, 'text',  'String',  100,  4, 0),
    ('SubAreaName',        '分区',       '分區',       'Sub-area',          1, 'text',  'String',   80,  5, 0),
    ('PasswayName',        '通道',       '通道',       'Passageway',        1, 'text',  'String',   80,  6, 0),
    ('StorerKindName',     '储位类别',   '儲位類別',   'Storer kind',       1, 'text',  'String',  100,  7, 0),
    ('StorerTypeName',     '储位类型',   '儲位類型',   'Storer type',       1, 'text',  'String',  100,  8, 0),
    ('ShelfTypeName',      '货架类型',   '貨架類型',   'Shelf type',        1, 'text',  'String',  100,  9, 0),
    ('PickingTypeName',    '拣货类型',   '揀貨類型',   'Picking type',      1, 'text',  'String',  100, 10, 0),
    ('ABCTypeName',        'ABC分类',    'ABC分類',    'ABC class',         1, 'text',  'String',   80, 11, 0),
    ('StoreLimitName',     '储位限制',   '儲位限制',   'Storer limit',      1, 'text',  'String',  100, 12, 0),
    ('CardCode',           '品牌代码',   '品牌代碼',   'Brand code',        1, 'text',  'String',  100, 13, 0),
    ('CardName',           '存放品牌',   '存放品牌',   'Brand',             1, 'text',  'String',  100, 14, 0),
    ('KindName',           '存放种类',   '存放種類',   'Category',          1, 'text',  'String',  100, 15, 0),
    ('ItemName',           '品项',       '品項',       'Item',              1, 'text',  'String',  100, 16, 0),
    ('SeasonCode',         '季节代码',   '季節代碼',   'Season code',       1, 'text',  'String',  100, 17, 0),
    ('SeasonName',         '季节',       '季節',       'Season',            1, 'text',  'String',  100, 18, 0),
    ('SeriesName',         '系列',       '系列',       'Series',            1, 'text',  'String',  100, 19, 0),
    ('ModelName',          '款型',       '款型',       'Model',             1, 'text',  'String',  100, 20, 0),
    ('ClothesVersionName', '版型',       '版型',       'Clothes version',   1, 'text',  'String',  100, 21, 0),
    ('MatTypeName',        '材质类型',   '材質類型',   'Material type',     1, 'text',  'String',  100, 22, 0),
    ('CanMiscible',        '允许混放',   '允許混放',   'Mixing allowed',    1, 'check', 'Boolean',  70, 23, 0),
    ('IsFrozen',           '是否冻结',   '是否凍結',   'Frozen',            1, 'check', 'Boolean',  70, 24, 0),
    ('IsUsed',             '已使用',     '已使用',     'Used',              1, 'check', 'Boolean',  70, 25, 0),
    ('Length',             '长',         '長',         'Length',            1, 'text',  'Decimal',  70, 26, 0),
    ('Width',              '宽',         '寬',         'Width',             1, 'text',  'Decimal',  70, 27, 0),
    ('High',               '高',         '高',         'Height',            1, 'text',  'Decimal',  70, 28, 0),
    ('Cubage',             '容积',       '容積',       'Volume',            1, 'text',  'Decimal',  80, 29, 0),
    ('Remark',             '备注',       '備註',       'Remark',            1, 'text',  'String',  150, 30, 0),
    ('CompanyID',          '公司',       '公司',       'Company',           0, 'text',  'String',  100, 31, 0),
    ('StorerID',           '储位ID',     '儲位ID',     'Storer ID',         0, 'text',  'String',  100, 32, 0),
    ('StockID',            '所属仓库',   '所屬倉庫',   'Warehouse',         0, 'text',  'String',  100, 33, 0),
    ('ExtentCode',         '区域类型',   '區域類型',   'Area type',         0, 'text',  'Int',     100, 34, 0),
    ('SubareaID',          '分区',       '分區',       'Sub-area',          0, 'text',  'String',  100, 35, 0),
    ('PassagewayID',       '通道',       '通道',       'Passageway',        0, 'text',  'String',  100, 36, 0),
    ('WayAreaCode',        '区道代码',   '區道代碼',   'Area/way code',     0, 'text',  'String',  100, 37, 0),
    ('RankLayCode',        '排层代码',   '排層代碼',   'Row/layer code',    0, 'text',  'String',  100, 38, 0),
    ('StorerKind',         '储位类别',   '儲位類別',   'Storer kind',       0, 'text',  'Int',     100, 39, 0),
    ('StorerTypeID',       '储位类型',   '儲位類型',   'Storer type',       0, 'text',  'String',  100, 40, 0),
    ('ShelfTypeID',        '货架类型',   '貨架類型',   'Shelf type',        0, 'text',  'String',  100, 41, 0),
    ('PickingType',        '拣货类型',   '揀貨類型',   'Picking type',      0, 'text',  'Int',     100, 42, 0),
    ('ABCType',            'ABC分类',    'ABC分類',    'ABC class',         0, 'text',  'Int',     100, 43, 0),
    ('ABC',                'ABC分类',    'ABC分類',    'ABC class',         0, 'text',  'String',  100, 44, 0),
    ('StoreLimit',         '储位限制',   '儲位限制',   'Storer limit',      0, 'text',  'Int',     100, 45, 0),
    ('StackLimit',         '堆栈限制',   '堆棧限制',   'Stack limit',       0, 'text',  'Int',     100, 46, 0),
    ('StorerDirec',        '储位方向',   '儲位方向',   'Storer direction',  0, 'text',  'Int',     100, 47, 0),
    ('CardID',             '存放品牌',   '存放品牌',   'Brand',             0, 'text',  'String',  100, 48, 0),
    ('KindID',             '存放种类',   '存放種類',   'Category',          0, 'text',  'String',  100, 49, 0),
    ('ItemID',             '品项',       '品項',       'Item',              0, 'text',  'String',  100, 50, 0),
    ('SeasonID',           '季节',       '季節',       'Season',            0, 'text',  'String',  100, 51, 0),
    ('SeriesID',           '系列',       '系列',       'Series',            0, 'text',  'String',  100, 52, 0),
    ('ModelID',            '款型',       '款型',       'Model',             0, 'text',  'String',  100, 53, 0),
    ('ClothesVersionID',   '版型',       '版型',       'Clothes version',   0, 'text',  'String',  100, 54, 0),
    ('MatTypeID',          '材质类型',   '材質類型',   'Material type',     0, 'text',  'String',  100, 55, 0),
    ('CubagePara',         '容积参数',   '容積參數',   'Volume parameters', 0, 'text',  'String',  100, 56, 0),
    ('AllowUsed',          '允许使用',   '允許使用',   'Allowed',           0, 'check', 'Boolean', 100, 57, 0),
    ('YearNo',             '年份',       '年份',       'Year',              0, 'text',  'Int',     100, 58, 0),
    ('StorerCodeLocate',   '储位定位',   '儲位定位',   'Locate storer',     0, 'text',  'String',  100, 59, 0),
    ('ParentID',           '上级代码',   '上級代碼',   'Parent',            0, 'text',  'String',  100, 60, 0),
    ('FullCode',           '储位全编号', '儲位全編號', 'Full code',         0, 'text',  'String',  100, 61, 0),
    ('StoreKind',          '储位种类',   '儲位種類',   'Store kind',        0, 'text',  'Int',     100, 62, 0),
    ('ModifyDTM',          '修改时间',   '修改時間',   'Modified',          0, 'text',  'DateTime',120, 63, 0)
) AS v(f, cn, tw, en, sf, ct, ft, w, seq, lan)
ON CONFLICT DO NOTHING;

-- 其他基础资料：代码与名称（<前缀>Code、<前缀>Name）；系统状态：各语言的名称
INSERT INTO Sys_SingleField (ModuleCode, FieldName, CNFieldTitle, TWFieldTitle, ENFieldTitle, JPFieldTitle, KRFieldTitle,
                             ShowFlag, ControlType, FieldType, ControlWidth, ShowSequence, DisplayFormat, IsLanguage)
SELECT v.m, v.f, v.cn, v.tw, v.en, v.cn, v.en, 1, 'text', 'String', 100, v.seq, '', 0
FROM (SELECT b.m, b.p || t.f, b.cn || t.cn, b.tw || t.tw, b.en || t.en, t.seq
      FROM (VALUES
          ('Stock',          'Stock',          '仓库',     '倉庫',     'Warehouse'),
          ('SubArea',        'SubArea',        '分区',     '分區',     'Sub-area'),
          ('Passway',        'Passway',        '通道',     '通道',     'Passageway'),
          ('StorerType',     'StorerType',     '储位类型', '儲位類型', 'Storer type'),
          ('ShelfType',      'ShelfType',      '货架类型', '貨架類型', 'Shelf type'),
          ('Card',           'Card',           '品牌',     '品牌',     'Brand'),
          ('Kind',           'Kind',           '类别',     '類別',     'Category'),
          ('Item',           'Item',           '品项',     '品項',     'Item'),
          ('Season',         'Season',         '季节',     '季節',     'Season'),
          ('Series',         'Series',         '系列',     '系列',     'Series'),
          ('Model',          'Model',          '款型',     '款型',     'Model'),
          ('ClothesVersion', 'ClothesVersion', '版型',     '版型',     'Clothes version'),
          ('MatType',        'MatType',        '材质类型', '材質類型', 'Material type'),
          ('StorerCodeRule', 'Rlue',           '规则',     '規則',     'Rule')
      ) AS b(m, p, cn, tw, en)
      CROSS JOIN (VALUES ('Code', '代码', '代碼', ' code', 1), ('Name', '名称', '名稱', ' name', 2)) AS t(f, cn, tw, en, seq)
      UNION ALL
      SELECT 'SysState', l || 'StateName', '名称', '名稱', 'Name', 1
      FROM unnest(ARRAY['CN', 'TW', 'EN', 'JP', 'KR']) AS l
) AS v(m, f, cn, tw, en, seq)
ON CONFLICT DO NOTHING;

-- =====================================================================
-- Sys_SingleRefer 删除前的引用检查
-- =====================================================================
INSERT INTO Sys_SingleRefer (ModuleCode, RefTableName, RefFieldName) VALUES
    ('Storer',          'Wms_Inv_MaterialStorer', 'StorerID'),
    ('ShelfType',       'Wms_Bas_Storer',         'ShelfTypeID')
ON CONFLICT DO NOTHING;

-- =====================================================================
-- 数据同步模块（中心服务器拥有的基础资料）
-- =====================================================================
-- 范围：C 本公司，S 本公司的本仓库，G 本公司与共用公司 00000000（按日下载）
INSERT INTO Sys_SyncModule (ModuleCode, ModuleName, TableName, KeyFieldName, SyncTimeType, WhereList, Seq)
SELECT v.m, v.n, v.t, v.k, CASE v.sc WHEN 'G' THEN '0' ELSE '1' END,
       CASE v.sc WHEN 'C' THEN 'CompanyID = {CompanyID}'
                 WHEN 'S' THEN 'CompanyID = {CompanyID} And StockID = {StockID}'
                 ELSE 'CompanyID In ({CompanyID}, ''00000000'')' END
       || ' And ModifyDTM >= {StartTime} And ModifyDTM <= {EndTime}', v.seq
FROM (VALUES
    ('Stock',          '仓库资料',     'Wms_Bas_Stock',          'StockID',            'C',  1),
    ('SubArea',        '分区资料',     'Wms_Bas_SubArea',        'SubAreaID',          'S',  2),
    ('Passway',        '通道资料',     'Wms_Bas_Passway',        'PasswayID',          'S',  3),
    ('StorerType',     '储位类型',     'Wms_Bas_StorerType',     'StorerTypeID',       'C',  4),
    ('ShelfType',      '货架类型',     'SD_Bas_ShelfType',       'ShelfTypeID',        'C',  6),
    ('StorerTypeSub',  '款型储位类型', 'Wms_Bas_StorerTypeSub',  'StorerTypeSubID',    'C',  7),
    ('StorerCodeRule', '储位编码规则', 'Wms_Bas_StorerCodeRule', 'CompanyID,Seq',      'C',  8),
    ('Storer',         '储位资料',     'Wms_Bas_Storer',         'CompanyID,StorerID', 'S',  9),
    ('Card',           '品牌资料',     'Bas_Card',               'CardID',             'G', 10),
    ('Kind',           '类别资料',     'Bas_Kind',               'KindID',             'G', 11),
    ('Item',           '品项资料',     'Bas_Item',               'ItemID',             'G', 12),
    ('Season',         '季节资料',     'Bas_Season',             'SeasonID',           'G', 13),
    ('Series',         '系列资料',     'Bas_Series',             'SeriesID',           'G', 14),
    ('Model',          '款型资料',     'Bas_Model',              'ModelID',            'G', 15),
    ('ClothesVersion', '版型资料',     'Bas_ClothesVersion',     'ClothesVersionID',   'G', 16),
    ('MatType',        '材质类型',     'Bas_MatType',            'MatTypeID',          'G', 17),
    ('InterCompany',   '往来单位',     'Bas_InterCompany',       'VendCustID',         'G', 18),
    ('Personnel',      '人员资料',     'Bas_Personnel',          'PersonnelID',        'S', 19),
    ('Cart',           '推车资料',     'Wms_Bas_Cart',           'CartID',             'C', 20),
    ('User',           '用户资料',     'Sys_User',               'UserID',             'C', 21),
    ('Role',           '角色资料',     'Sys_Role',               'RoleID',             'C', 22),
    ('UserRole',       '用户角色',     'Sys_UserRole',           'UserRoleID',         'C', 23)
) AS v(m, n, t, k, sc, seq)
ON CONFLICT DO NOTHING;

-- =====================================================================
-- 系统参数
-- =====================================================================
INSERT INTO Sys_ParameterDetail (CompanyID, SysParaCode, SysParaValue) VALUES
    ('00000001', 'C0035', '0')
ON CONFLICT DO NOTHING;
