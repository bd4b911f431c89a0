-- Schema of the cdsl database (MariaDB), standing in for the SQL Server tables the pages use.
-- Loaded by db/setup.sh after the database is (re)created.

CREATE TABLE tbl_master_country (
    cou_id int AUTO_INCREMENT PRIMARY KEY,
    cou_country varchar(100)
);

CREATE TABLE tbl_master_state (
    id int AUTO_INCREMENT PRIMARY KEY,
    state varchar(100),
    countryId int
);

CREATE TABLE tbl_master_city (
    city_id int AUTO_INCREMENT PRIMARY KEY,
    city_name varchar(100),
    state_id int
);

CREATE TABLE Master_PANExemptCategory (
    PANExemptCategory_ID int AUTO_INCREMENT PRIMARY KEY,
    PANExemptCategory_Description varchar(100),
    PANExemptCategory_CDSLid varchar(10)
);

CREATE TABLE Master_CdslStaticDataCode (
    CdslStaticData_ID int AUTO_INCREMENT PRIMARY KEY,
    CdslStaticData_FieldName varchar(100),
    CdslStaticData_TypeCode varchar(20),
    CdslStaticData_Description varchar(200)
);

CREATE TABLE Master_Currency (
    Currency_ID int AUTO_INCREMENT PRIMARY KEY,
    Currency_Name varchar(50),
    Currency_Symbol varchar(10)
);

CREATE TABLE Master_CdslClients (
    CdslClients_ID int AUTO_INCREMENT PRIMARY KEY,
    CdslClients_BOID varchar(16),
    CdslClients_FirstHolderName varchar(100)
);

CREATE TABLE tbl_master_company (
    cmp_id int AUTO_INCREMENT PRIMARY KEY,
    cmp_internalid varchar(10),
    cmp_name varchar(100)
);

CREATE TABLE tbl_master_companyexchange (
    exch_id int AUTO_INCREMENT PRIMARY KEY,
    exch_internalid varchar(10),
    exch_compId varchar(10),
    exch_exchId varchar(10),
    exch_segmentId varchar(10),
    exch_TMCODE varchar(20)
);

CREATE TABLE tbl_trans_menu (
    mnu_id int PRIMARY KEY,
    mnu_menuName varchar(100)
);

-- user_activity is the mnu_id of the menu the user holds now.
CREATE TABLE tbl_master_user (
    user_id int PRIMARY KEY,
    user_name varchar(100),
    user_loginId varchar(50),
    user_password varchar(50),
    user_status varchar(1),
    user_activity int
);

-- KYC applications a new DP account starts from.
CREATE TABLE Master_KYCMain (
    KYCMain_ID int AUTO_INCREMENT PRIMARY KEY,
    KYCMain_CompanyID varchar(10),
    KYCMain_ApplicationNumber varchar(16),
    KYCMain_DocNo varchar(16),
    KYCMain_ApplicationDate datetime,
    KYCMain_ClientType varchar(15),
    KYCMain_ClientUCC varchar(20),
    KYCMain_BranchID varchar(10),
    KYCMain_FirstName varchar(50),
    KYCMain_MiddleName varchar(50),
    KYCMain_LastName varchar(50),
    KYCMain_FatherName varchar(100),
    KYCMain_Gender varchar(1),
    KYCMain_DOB datetime,
    KYCMain_PAN varchar(20),
    KYCMain_UID varchar(20),
    KYCMain_EmailID varchar(100),
    KYCMain_MobileNo varchar(20),
    KYCMain_OfficePhone varchar(20),
    KYCMain_ResPhone varchar(20),
    KYCMain_Fax varchar(20),
    KYCMain_Occupation varchar(30),
    KYCMain_Nationality varchar(30),
    KYCMain_AnnualIncome varchar(30),
    KYCMain_Status varchar(30),
    KYCMain_CAddress1 varchar(100),
    KYCMain_CAddress2 varchar(100),
    KYCMain_CAddress3 varchar(100),
    KYCMain_CCity int,
    KYCMain_CPin varchar(10),
    KYCMain_CState int,
    KYCMain_CCountry int,
    KYCMain_PAddress1 varchar(100),
    KYCMain_PAddress2 varchar(100),
    KYCMain_PAddress3 varchar(100),
    KYCMain_PCity int,
    KYCMain_PPin varchar(10),
    KYCMain_PState int,
    KYCMain_PCountry int,
    KYCMain_CreateUser int,
    KYCMain_CreateDateTime datetime
);

-- A verified DP account: one column per draft field (the Attribute names of the Create page),
-- then the columns the Authorize and Export pages read. Draft fields are varchar(64): 256 bytes
-- each may be stored off-page by InnoDB, and 246 of them stay within the 65535-byte row limit.
CREATE TABLE Trans_CDSLOfflineAccount (
    CdslOfflineAccount_ID int AUTO_INCREMENT PRIMARY KEY,
    CompanyID varchar(64), DPID varchar(64), KRAFormNO varchar(64), KRAAplicatnNo varchar(64),
    ClientType varchar(64), ClientTypeText varchar(64), ClientUCC varchar(64), BranchID varchar(64),
    FinYear varchar(64), ProductType varchar(64), ProductTypeValue varchar(64),
    FHlderTitle varchar(64), FHlderFName varchar(64), FHlderMName varchar(64),
    FHlderLName varchar(64), FHlderSufx varchar(64), FHlderFatherName varchar(64),
    FHlderCAdrs1 varchar(64), FHlderCAdrs2 varchar(64), FHlderCAdrs3 varchar(64),
    FHlderCCity varchar(64), FHlderCCityText varchar(64), FHlderCPin varchar(64),
    FHlderCState varchar(64), FHlderCStateText varchar(64), FHlderCCountry varchar(64),
    FHlderCCountryText varchar(64), SameAddress varchar(64), FHlderPAdrs1 varchar(64),
    FHlderPAdrs2 varchar(64), FHlderPAdrs3 varchar(64), FHlderPCity varchar(64),
    FHlderPCityText varchar(64), FHlderPPin varchar(64), FHlderPState varchar(64),
    FHlderPStateText varchar(64), FHlderPCountry varchar(64), FHlderPCountryText varchar(64),
    NameAddress varchar(64), TelOfc varchar(64), TelRes varchar(64), FaxNo varchar(64),
    MobileNo varchar(64), EmailID varchar(64), FHldrIsPanExmpt varchar(64),
    FHlderExmptnType varchar(64), FHlderPanNo varchar(64), FHlderPanVerificatn varchar(64),
    FHlderUID varchar(64), FHlderITCircle varchar(64), ContactPan varchar(64), UserFld1 varchar(64),
    UserFld2 varchar(64), UserFld3 varchar(64), UserFld varchar(64), SkipSHlder varchar(64),
    SHlderTitle varchar(64), SHlderFName varchar(64), SHlderMName varchar(64),
    SHlderLName varchar(64), SHlderSufx varchar(64), SHlderFatherName varchar(64),
    SHldrIsPanExmpt varchar(64), SHlderExmptnType varchar(64), SHlderPanNo varchar(64),
    SHlderPanVerificatn varchar(64), SHlderUID varchar(64), SHlderITCircle varchar(64),
    SHlder varchar(64), SkipTHlder varchar(64), THlderTitle varchar(64), THlderFName varchar(64),
    THlderMName varchar(64), THlderLName varchar(64), THlderSufx varchar(64),
    THlderFatherName varchar(64), THldrIsPanExmpt varchar(64), THlderExmptnType varchar(64),
    THlderPanNo varchar(64), THlderPanVerificatn varchar(64), THlderUID varchar(64),
    THlderITCircle varchar(64), THlder varchar(64), DPIntrnlRefNo varchar(64),
    MaturityDt varchar(64), DOB varchar(64), DOBDate varchar(64), Gender varchar(64),
    GenderText varchar(64), Occupation varchar(64), OccupationText varchar(64),
    LifeStyle varchar(64), GeoCodeText varchar(64), GeoCodeValue varchar(64),
    EducationText varchar(64), EducationValue varchar(64), AnnualIncomeValue varchar(64),
    AnnualIncomeText varchar(64), Nationality varchar(64), NationalityText varchar(64),
    Status varchar(64), StatusText varchar(64), BOFeeType varchar(64), LanguageText varchar(64),
    LanguageValue varchar(64), Catagory4 varchar(64), Bank5 varchar(64), RelativeText varchar(64),
    RelativeValue varchar(64), StaffCode varchar(64), RGESS varchar(64), AnnualRpt varchar(64),
    PSIFlag varchar(64), ERDFlag varchar(64), BSDACFlag varchar(64), SecurityAccessText varchar(64),
    SecurityAccessValue varchar(64), BOCategoryText varchar(64), BOCategoryValue varchar(64),
    BOSettPlng varchar(64), DBIFSC varchar(64), RBIRefNo varchar(64), RBIAprvlDt varchar(64),
    SEBIRegNo varchar(64), BenTaxDeductStatusText varchar(64), BenTaxDeductStatusValue varchar(64),
    SmartCardReq varchar(64), SmartCardNo varchar(64), SmartCardPin varchar(64), ECS varchar(64),
    ElectronicCnfrmatn varchar(64), DividndCurncyText varchar(64), DividndCurncyValue varchar(64),
    GroupCode varchar(64), BOSubStatusText varchar(64), BOSubStatusValue varchar(64),
    ClrngCorporatnIDText varchar(64), ClrngCorporatnIDValue varchar(64), ClrngMembrID varchar(64),
    StckExchng varchar(64), ConfrmatnWavd varchar(64), TradngID varchar(64),
    BOStatemntCycleText varchar(64), BOStatemntCycleValue varchar(64), BENFBnkCode varchar(64),
    BENFBnkAcTypeText varchar(64), BENFBnkAcTypeValue varchar(64), BENFBnkAcNo varchar(64),
    BENFBnkCCYText varchar(64), BENFBnkCCYValue varchar(64), DIVNDBnkAcTypeText varchar(64),
    DIVNDBnkAcTypeValue varchar(64), DIVNDBnkCode varchar(64), DIVNDAcNo varchar(64),
    DIVNDBnkCCYText varchar(64), DIVNDBnkCCYValue varchar(64), ProductDtls varchar(64),
    SkipPOA varchar(64), POAIDText varchar(64), POAIDValue varchar(64), POARegNo varchar(64),
    PurposeCode varchar(64), GPABPA varchar(64), FrmDt varchar(64), ToDt varchar(64),
    POAUserFld1 varchar(64), POAUserFld2 varchar(64), Remarks varchar(64), POADtls varchar(64),
    SkipNominee varchar(64), NomineeTitle varchar(64), NomineeFName varchar(64),
    NomineeMName varchar(64), NomineeLName varchar(64), NomineeSufx varchar(64),
    NomineeFatherName varchar(64), NomineeDOB varchar(64), NomineeAdrs1 varchar(64),
    NomineeAdrs2 varchar(64), NomineeAdrs3 varchar(64), NomineeCity varchar(64),
    NomineePin varchar(64), NomineeState varchar(64), NomineeCountry varchar(64),
    NomineeTelOfc varchar(64), NomineeTelRes varchar(64), NomineeFaxNo varchar(64),
    NomineeMobileNo varchar(64), NomineeEmailID varchar(64), NomineePanNo varchar(64),
    NomineeUID varchar(64), NomineeITCircle varchar(64), NomineeNameAdrs varchar(64),
    SkipGurdian varchar(64), GurdianTitle varchar(64), GurdianFName varchar(64),
    GurdianMName varchar(64), GurdianLName varchar(64), GurdianSufx varchar(64),
    GurdianFatherName varchar(64), GurdianDOB varchar(64), GurdianAdrs1 varchar(64),
    GurdianAdrs2 varchar(64), GurdianAdrs3 varchar(64), GurdianCity varchar(64),
    GurdianPin varchar(64), GurdianState varchar(64), GurdianCountry varchar(64),
    GurdianTelOfc varchar(64), GurdianTelRes varchar(64), GurdianFaxNo varchar(64),
    GurdianMobileNo varchar(64), GurdianEmailID varchar(64), GurdianPanNo varchar(64),
    GurdianUID varchar(64), GurdianITCircle varchar(64), GurdianNameAdrs varchar(64),
    SkipNomGurdian varchar(64), NomGurdianTitle varchar(64), NomGurdianFName varchar(64),
    NomGurdianMName varchar(64), NomGurdianLName varchar(64), NomGurdianSufx varchar(64),
    NomGurdianFatherName varchar(64), NomGurdianDOB varchar(64), NomGurdianAdrs1 varchar(64),
    NomGurdianAdrs2 varchar(64), NomGurdianAdrs3 varchar(64), NomGurdianCity varchar(64),
    NomGurdianPin varchar(64), NomGurdianState varchar(64), NomGurdianCountry varchar(64),
    NomGurdianTelOfc varchar(64), NomGurdianTelRes varchar(64), NomGurdianFaxNo varchar(64),
    NomGurdianMobileNo varchar(64), NomGurdianEmailID varchar(64), NomGurdianPanNo varchar(64),
    NomGurdianUID varchar(64), NomGurdianITCircle varchar(64), NomGurdianNameAdrs varchar(64),
    CreateUser varchar(64), CreateDateTime varchar(64), EntryProfileStatus varchar(64),
    EntryType varchar(64), VerifyUser varchar(64),
    CdslOfflineAccount_ApplicationNumber varchar(16),
    CdslOfflineAccount_CompanyID varchar(10),
    CdslOfflineAccount_CreateUser int,
    CdslOfflineAccount_CreateDateTime datetime,
    CdslOfflineAccount_AuthorizeUser1 int,
    CdslOfflineAccount_AuthorizeDateTime1 datetime,
    CdslOfflineAccount_AuthorizeUser2 int,
    CdslOfflineAccount_AuthorizeDateTime2 datetime,
    CdslOfflineAccount_AuthorizeUser3 int,
    CdslOfflineAccount_AuthorizeDateTime3 datetime,
    CdslOfflineAccount_BatchNumber varchar(10),
    CdslOfflineAccount_BatchUser int,
    CdslOfflineAccount_BatchDateTime datetime
);

-- Upload files written by the Export page. The page stores a short-date string in
-- ExportFiles_CreateDateTime and later looks the row up by the same string.
CREATE TABLE Trans_ExportFiles (
    ExportFiles_ID int AUTO_INCREMENT PRIMARY KEY,
    ExportFiles_Segment varchar(10),
    ExportFiles_BatchNumber varchar(10),
    ExportFiles_Type varchar(20),
    ExportFiles_Name varchar(100),
    ExportFiles_Path varchar(200),
    ExportFiles_CreateUser varchar(10),
    ExportFiles_CreateDateTime varchar(30)
);

-- Parameters = SPECIFICCOL~<table>~<comma column list>~<comma list of quoted SQL literals>:
-- inserts those values into those columns of that table.
DELIMITER //
CREATE PROCEDURE InsertIntoTable(IN Parameters longtext)
BEGIN
    SET @InsertSql = CONCAT('insert into ', SUBSTRING_INDEX(SUBSTRING_INDEX(Parameters, '~', 2), '~', -1),
        ' (', SUBSTRING_INDEX(SUBSTRING_INDEX(Parameters, '~', 3), '~', -1), ') values (',
        SUBSTRING(Parameters, CHAR_LENGTH(SUBSTRING_INDEX(Parameters, '~', 3)) + 2), ')');
    PREPARE InsertStmt FROM @InsertSql;
    EXECUTE InsertStmt;
    DEALLOCATE PREPARE InsertStmt;
END //
DELIMITER ;

-- The Create page's list. FetchType Edit: the verified accounts of the company under the draft's
-- field names (one application when AplicatnNo is given). Otherwise: the company's KYC
-- applications matching the search (a date of 01-01-1900 or earlier and an empty text mean no
-- filter), under the names BindFrstHolder copies into a new draft. One page of PageSize rows at
-- PageNumber, with TotalRecord on every row.
DELIMITER //
CREATE PROCEDURE CDSL_Registration_Fetch(IN FetchType varchar(10), IN `User` varchar(10), IN Company varchar(15),
    IN Fname varchar(30), IN Mname varchar(30), IN Lname varchar(30), IN AplicatnNo varchar(16), IN FormNo varchar(16),
    IN AplicatnDt datetime, IN PanNo varchar(20), IN DOB datetime, IN EmlID varchar(100), IN ClntType varchar(15),
    IN CreatedateTime datetime, IN PageSize int, IN PageNumber int, IN FromDate datetime, IN ToDate datetime)
BEGIN
    DECLARE Skip int DEFAULT (GREATEST(PageNumber, 1) - 1) * PageSize;
    IF FetchType = 'Edit' THEN
        SELECT a.*, a.KRAFormNO AS FormNo, a.FHlderCCity AS FHlderCCityValue, a.FHlderCState AS FHlderCStateValue,
            a.FHlderCCountry AS FHlderCCountryValue, a.FHlderPCity AS FHlderPCityValue, a.FHlderPState AS FHlderPStateValue,
            a.FHlderPCountry AS FHlderPCountryValue, COUNT(*) OVER () AS TotalRecord
        FROM Trans_CDSLOfflineAccount a
        WHERE a.CompanyID = Company AND (IFNULL(AplicatnNo, '') = '' OR a.KRAAplicatnNo = AplicatnNo)
        ORDER BY a.CdslOfflineAccount_ID LIMIT Skip, PageSize;
    ELSE
        SELECT k.KYCMain_CompanyID AS CompanyID, k.KYCMain_DocNo AS FormNo, k.KYCMain_ApplicationNumber AS KRAAplicatnNo,
            k.KYCMain_ClientType AS ClientType, k.KYCMain_ClientType AS ClientTypeText, k.KYCMain_ClientUCC AS ClntUCC,
            k.KYCMain_BranchID AS BranchID, k.KYCMain_FirstName AS FName, k.KYCMain_MiddleName AS MName,
            k.KYCMain_LastName AS LName, CONCAT_WS(' ', k.KYCMain_FirstName, k.KYCMain_MiddleName, k.KYCMain_LastName) AS Name,
            k.KYCMain_FatherName AS FatherName, k.KYCMain_CAddress1 AS CAddress1, k.KYCMain_CAddress2 AS CAddress2,
            k.KYCMain_CAddress3 AS CAddress3, k.KYCMain_CCity AS CCityValue, cc.city_name AS CCityText, k.KYCMain_CPin AS CPin,
            k.KYCMain_CState AS CStateValue, cs.state AS CStateText, k.KYCMain_CCountry AS CCountryValue, cn.cou_country AS CCountryText,
            IF(k.KYCMain_CAddress1 = k.KYCMain_PAddress1 AND k.KYCMain_CPin = k.KYCMain_PPin, 'True', 'False') AS SameAdrs,
            k.KYCMain_PAddress1 AS PAddress1, k.KYCMain_PAddress2 AS PAddress2, k.KYCMain_PAddress3 AS PAddress3,
            k.KYCMain_PCity AS PCityValue, pc.city_name AS PCityText, k.KYCMain_PPin AS PPin, k.KYCMain_PState AS PStateValue,
            ps.state AS PStateText, k.KYCMain_PCountry AS PCountryValue, pn.cou_country AS PCountryText,
            k.KYCMain_OfficePhone AS OPhone, k.KYCMain_ResPhone AS RPhone, k.KYCMain_Fax AS Fax, k.KYCMain_MobileNo AS Mobile,
            k.KYCMain_EmailID AS EmailID, IF(IFNULL(k.KYCMain_PAN, '') = '', 'Y', 'N') AS PanExmpt, k.KYCMain_PAN AS PanNo,
            k.KYCMain_UID AS UID, DATE_FORMAT(k.KYCMain_DOB, '%d-%m-%Y') AS DOB, DATE_FORMAT(k.KYCMain_DOB, '%m-%d-%Y') AS DOBDate,
            k.KYCMain_Gender AS GenderValue, CASE k.KYCMain_Gender WHEN 'M' THEN 'Male' WHEN 'F' THEN 'Female' ELSE '' END AS GenderText,
            k.KYCMain_Occupation AS OccupationValue, k.KYCMain_Occupation AS OccupationText,
            k.KYCMain_AnnualIncome AS GAIncomeValue, k.KYCMain_AnnualIncome AS GAIncome,
            k.KYCMain_Nationality AS NationalityValue, k.KYCMain_Nationality AS NationalityText,
            k.KYCMain_Status AS StatusValue, k.KYCMain_Status AS StatusText, COUNT(*) OVER () AS TotalRecord
        FROM Master_KYCMain k
            LEFT JOIN tbl_master_city cc ON cc.city_id = k.KYCMain_CCity LEFT JOIN tbl_master_state cs ON cs.id = k.KYCMain_CState
            LEFT JOIN tbl_master_country cn ON cn.cou_id = k.KYCMain_CCountry LEFT JOIN tbl_master_city pc ON pc.city_id = k.KYCMain_PCity
            LEFT JOIN tbl_master_state ps ON ps.id = k.KYCMain_PState LEFT JOIN tbl_master_country pn ON pn.cou_id = k.KYCMain_PCountry
        WHERE k.KYCMain_CompanyID = Company
            AND (IFNULL(Fname, '') = '' OR k.KYCMain_FirstName LIKE CONCAT('%', Fname, '%'))
            AND (IFNULL(Mname, '') = '' OR k.KYCMain_MiddleName LIKE CONCAT('%', Mname, '%'))
            AND (IFNULL(Lname, '') = '' OR k.KYCMain_LastName LIKE CONCAT('%', Lname, '%'))
            AND (IFNULL(ClntType, '') = '' OR k.KYCMain_ClientType = ClntType)
            AND (IFNULL(AplicatnNo, '') = '' OR k.KYCMain_ApplicationNumber = AplicatnNo)
            AND (IFNULL(FormNo, '') = '' OR k.KYCMain_DocNo = FormNo)
            AND (AplicatnDt IS NULL OR AplicatnDt < '1900-01-02' OR DATE(k.KYCMain_ApplicationDate) = DATE(AplicatnDt))
            AND (IFNULL(PanNo, '') = '' OR k.KYCMain_PAN = PanNo)
            AND (DOB IS NULL OR DOB < '1900-01-02' OR DATE(k.KYCMain_DOB) = DATE(DOB))
            AND (IFNULL(EmlID, '') = '' OR k.KYCMain_EmailID = EmlID)
        ORDER BY k.KYCMain_ApplicationNumber LIMIT Skip, PageSize;
    END IF;
END //
DELIMITER ;
-- CDSL_VerifyDPAccount, CDSL_AuthorizeDPAccount and CDSL_ExportDPAccount. No extra columns needed.

-- Verify page (GetRecords, AddVerifyData) and verify-edit page (CompareDataFromXml).
-- CDSLXML is a DataSet's XML, NewDataSet/CDSLReg, one CDSLReg per draft, one element per field.
-- The draft fields are the columns of Trans_CDSLOfflineAccount other than CdslOfflineAccount_*.
-- CallBy:
--   SingleVerifyList   the F/P drafts created (CreateDateTime, MM-dd-yyyy) from FromDate to ToDate
--                      for the Company: KRAAplicatnNo, CompanyID, KRAFormNO, FHlderFName,
--                      FHlderMName, FHlderLName, EntryProfileStatus, MatchStatus ('Single'),
--                      CreateUser, CreateDateTime.
--   DoubleVerifyList   the same columns, one row per application of the M/C drafts: maker and
--                      checker paired; names, profile, user and date are the maker's when there is
--                      one. MatchStatus: Single (one of the two only), Matched, UnMatched.
--   AddVerify_Main     the draft stored as the account of its application (an earlier row of that
--                      application and company is replaced, so the two entries of a double
--                      verification leave one account, and an edited account is authorized and
--                      exported again); answers Result = 'Record Saved'.
--   VerifyPDF          the draft's fields, one row.
--   DoubleVerifyDetail one row, one column per compared field: 'Red' where maker and checker
--                      differ, '' where equal. No row unless the XML holds both.
-- Compared fields (for MatchStatus and DoubleVerifyDetail) are the ones the verify-edit page marks:
-- all but the application's identity copied from the KYC (CompanyID, DPID, KRAFormNO,
-- KRAAplicatnNo, ClientType, ClientUCC, BranchID, FinYear), the display texts of coded values
-- (*Text, ProductType, DOB), the section-saved markers, and who/when/which profile. Values are
-- compared exactly (case and spaces count). FormNo is not needed: the XML holds just the pair.
DELIMITER //
CREATE PROCEDURE CDSL_VerifyDPAccount(IN CallBy varchar(100), IN FromDate datetime, IN ToDate datetime,
    IN FormNo varchar(16), IN Company longtext, IN CDSLXML longtext)
BEGIN
    DECLARE RecCount, RecIndex int DEFAULT 0;

    SELECT GROUP_CONCAT(COLUMN_NAME ORDER BY ORDINAL_POSITION),
           -- ExtractValue leaves the entities the DataSet wrote (&amp; &lt; &gt;) as they are.
           GROUP_CONCAT(CONCAT('REPLACE(REPLACE(REPLACE(ExtractValue(@CDSLRec, ''/CDSLReg/', COLUMN_NAME,
               '''), ''&lt;'', ''<''), ''&gt;'', ''>''), ''&amp;'', ''&'')') ORDER BY ORDINAL_POSITION),
           GROUP_CONCAT(IF(Compared, CONCAT('m.', COLUMN_NAME, ' = BINARY c.', COLUMN_NAME), NULL)
               ORDER BY ORDINAL_POSITION SEPARATOR ' AND '),
           GROUP_CONCAT(IF(Compared, CONCAT('IF(m.', COLUMN_NAME, ' = BINARY c.', COLUMN_NAME, ', '''', ''Red'') AS ',
               COLUMN_NAME), NULL) ORDER BY ORDINAL_POSITION)
      INTO @DraftCols, @DraftValues, @SameExpr, @RedCols
      FROM (SELECT COLUMN_NAME, ORDINAL_POSITION,
                   COLUMN_NAME NOT LIKE '%Text' AND COLUMN_NAME NOT IN ('CompanyID', 'DPID', 'KRAFormNO',
                   'KRAAplicatnNo', 'ClientType', 'ClientUCC', 'BranchID', 'FinYear', 'ProductType', 'DOB',
                   'NameAddress', 'ContactPan', 'UserFld', 'SHlder', 'THlder', 'ProductDtls', 'POADtls',
                   'NomineeNameAdrs', 'GurdianNameAdrs', 'NomGurdianNameAdrs', 'CreateUser', 'CreateDateTime',
                   'EntryProfileStatus', 'EntryType', 'VerifyUser') AS Compared
              FROM information_schema.COLUMNS
             WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = 'trans_cdslofflineaccount'
               AND COLUMN_NAME NOT LIKE 'CdslOfflineAccount%') f;

    -- The drafts as rows: the text of each CDSLReg element is cut out and read on its own.
    DROP TEMPORARY TABLE IF EXISTS CDSLDraft;
    CREATE TEMPORARY TABLE CDSLDraft LIKE Trans_CDSLOfflineAccount;
    SET RecCount = IFNULL(ExtractValue(CDSLXML, 'count(/NewDataSet/CDSLReg)'), 0);
    SET @InsertDraft = CONCAT('INSERT INTO CDSLDraft (', @DraftCols, ') SELECT ', @DraftValues);
    PREPARE InsertDraft FROM @InsertDraft;
    WHILE RecIndex < RecCount DO
        SET RecIndex = RecIndex + 1;
        SET @CDSLRec = CONCAT('<CDSLReg>',
            SUBSTRING_INDEX(SUBSTRING_INDEX(CDSLXML, '</CDSLReg>', RecIndex), '<CDSLReg>', -1), '</CDSLReg>');
        EXECUTE InsertDraft;
    END WHILE;
    DEALLOCATE PREPARE InsertDraft;

    SET @PairFrom = ' FROM (SELECT DISTINCT KRAAplicatnNo, CompanyID FROM CDSLDraft WHERE EntryProfileStatus IN (''M'', ''C'')) a
        LEFT JOIN CDSLDraft m ON m.KRAAplicatnNo = a.KRAAplicatnNo AND m.CompanyID = a.CompanyID AND m.EntryProfileStatus = ''M''
        LEFT JOIN CDSLDraft c ON c.KRAAplicatnNo = a.KRAAplicatnNo AND c.CompanyID = a.CompanyID AND c.EntryProfileStatus = ''C''';

    IF CallBy IN ('SingleVerifyList', 'DoubleVerifyList') THEN
        DELETE FROM CDSLDraft
         WHERE STR_TO_DATE(CreateDateTime, '%m-%d-%Y') NOT BETWEEN DATE(FromDate) AND DATE(ToDate)
            OR FIND_IN_SET(CompanyID, REPLACE(REPLACE(Company, '''', ''), ' ', '')) = 0;
    END IF;

    IF CallBy = 'SingleVerifyList' THEN
        SELECT KRAAplicatnNo, CompanyID, KRAFormNO, FHlderFName, FHlderMName, FHlderLName, EntryProfileStatus,
               'Single' AS MatchStatus, CreateUser, CreateDateTime
          FROM CDSLDraft
         WHERE EntryProfileStatus IN ('F', 'P')
         ORDER BY CdslOfflineAccount_ID;
    ELSEIF CallBy = 'DoubleVerifyList' THEN
        EXECUTE IMMEDIATE CONCAT('SELECT a.KRAAplicatnNo, a.CompanyID, COALESCE(m.KRAFormNO, c.KRAFormNO) AS KRAFormNO,
               COALESCE(m.FHlderFName, c.FHlderFName) AS FHlderFName, COALESCE(m.FHlderMName, c.FHlderMName) AS FHlderMName,
               COALESCE(m.FHlderLName, c.FHlderLName) AS FHlderLName,
               COALESCE(m.EntryProfileStatus, c.EntryProfileStatus) AS EntryProfileStatus,
               CASE WHEN m.KRAAplicatnNo IS NULL OR c.KRAAplicatnNo IS NULL THEN ''Single''
                    WHEN ', @SameExpr, ' THEN ''Matched'' ELSE ''UnMatched'' END AS MatchStatus,
               COALESCE(m.CreateUser, c.CreateUser) AS CreateUser, COALESCE(m.CreateDateTime, c.CreateDateTime) AS CreateDateTime',
            @PairFrom, ' ORDER BY a.KRAAplicatnNo');
    ELSEIF CallBy = 'AddVerify_Main' THEN
        DELETE t FROM Trans_CDSLOfflineAccount t JOIN CDSLDraft d
            ON t.CdslOfflineAccount_ApplicationNumber = d.KRAAplicatnNo AND t.CdslOfflineAccount_CompanyID = d.CompanyID;
        EXECUTE IMMEDIATE CONCAT('INSERT INTO Trans_CDSLOfflineAccount (', @DraftCols,
            ', CdslOfflineAccount_ApplicationNumber, CdslOfflineAccount_CompanyID, CdslOfflineAccount_CreateUser,
            CdslOfflineAccount_CreateDateTime) SELECT ', @DraftCols,
            ', KRAAplicatnNo, CompanyID, NULLIF(CreateUser, ''''), NOW() FROM CDSLDraft');
        SELECT 'Record Saved' AS Result;
    ELSEIF CallBy = 'VerifyPDF' THEN
        EXECUTE IMMEDIATE CONCAT('SELECT ', @DraftCols, ' FROM CDSLDraft LIMIT 1');
    ELSEIF CallBy = 'DoubleVerifyDetail' THEN
        EXECUTE IMMEDIATE CONCAT('SELECT ', @RedCols, @PairFrom,
            ' WHERE m.KRAAplicatnNo IS NOT NULL AND c.KRAAplicatnNo IS NOT NULL LIMIT 1');
    END IF;

    DROP TEMPORARY TABLE CDSLDraft;
END //
DELIMITER ;

-- Authorize page (DataFetchandGridBind). An account is authorized once two different users have
-- authorized it (NeededAuthorizations; CDSL_ExportDPAccount takes the same number): the page lets
-- each user authorize an account only once and stops offering it when Pending is 0, so at least
-- one user besides the first must look at it; the table keeps room for three.
-- mode S lists; mode U first records Userid as the next empty authorizer (1, 2, then 3, with the
-- time) of each account in ids (a comma list, '0' for none) that still needs one and that this
-- user has not authorized yet, then lists. When every given account was refused the answer is a
-- one-column message instead.
-- authorizefor: U the accounts still pending, A those authorized, L all of them; accounts created
-- (CdslOfflineAccount_CreateDateTime) from fromdate to todate, of the Company (a comma list of
-- company ids, quoted or not) and the segment (Segmentid = exch_internalid, the DP's TM code is
-- the account's DPID).
-- Columns, in this order: CdslOfflineAccount_ID, ApplicationNo, HolderName, PanNo, CreatedBy,
-- Status ('Pending' or 'Authorized'), CreatedOn, CdslOfflineAccount_AuthorizeUser1..3, Pending
-- (authorizations still needed). A grid showing the first six after its check box has Status in
-- cell 6, where the page colours it.
DELIMITER //
CREATE PROCEDURE CDSL_AuthorizeDPAccount(IN fromdate date, IN todate date, IN ids longtext, IN mode varchar(10),
    IN authorizefor varchar(1), IN Userid varchar(10), IN Company varchar(500), IN Segmentid varchar(10))
BEGIN
    DECLARE NeededAuthorizations int DEFAULT 2;
    DECLARE Authorized int DEFAULT 0;

    IF mode = 'U' THEN
        UPDATE Trans_CDSLOfflineAccount
           SET CdslOfflineAccount_AuthorizeUser1 = Userid, CdslOfflineAccount_AuthorizeDateTime1 = NOW()
         WHERE FIND_IN_SET(CdslOfflineAccount_ID, ids) AND CdslOfflineAccount_AuthorizeUser1 IS NULL;
        SET Authorized = ROW_COUNT();
        UPDATE Trans_CDSLOfflineAccount
           SET CdslOfflineAccount_AuthorizeUser2 = Userid, CdslOfflineAccount_AuthorizeDateTime2 = NOW()
         WHERE FIND_IN_SET(CdslOfflineAccount_ID, ids) AND NeededAuthorizations >= 2
           AND CdslOfflineAccount_AuthorizeUser2 IS NULL AND CdslOfflineAccount_AuthorizeUser1 <> Userid;
        SET Authorized = Authorized + ROW_COUNT();
        UPDATE Trans_CDSLOfflineAccount
           SET CdslOfflineAccount_AuthorizeUser3 = Userid, CdslOfflineAccount_AuthorizeDateTime3 = NOW()
         WHERE FIND_IN_SET(CdslOfflineAccount_ID, ids) AND NeededAuthorizations >= 3
           AND CdslOfflineAccount_AuthorizeUser3 IS NULL AND CdslOfflineAccount_AuthorizeUser2 IS NOT NULL
           AND CdslOfflineAccount_AuthorizeUser1 <> Userid AND CdslOfflineAccount_AuthorizeUser2 <> Userid;
        SET Authorized = Authorized + ROW_COUNT();
    END IF;

    IF mode = 'U' AND ids <> '0' AND Authorized = 0 THEN
        SELECT 'You have already authorized the selected account(s).' AS Message;
    ELSE
        SELECT a.CdslOfflineAccount_ID, a.CdslOfflineAccount_ApplicationNumber AS ApplicationNo,
               TRIM(CONCAT_WS(' ', NULLIF(a.FHlderFName, ''), NULLIF(a.FHlderMName, ''), NULLIF(a.FHlderLName, ''))) AS HolderName,
               a.FHlderPanNo AS PanNo, u.user_name AS CreatedBy, IF(a.Pending = 0, 'Authorized', 'Pending') AS Status,
               a.CdslOfflineAccount_CreateDateTime AS CreatedOn, a.CdslOfflineAccount_AuthorizeUser1,
               a.CdslOfflineAccount_AuthorizeUser2, a.CdslOfflineAccount_AuthorizeUser3, a.Pending
          FROM (SELECT t.*, GREATEST(NeededAuthorizations - (CdslOfflineAccount_AuthorizeUser1 IS NOT NULL)
                       - (CdslOfflineAccount_AuthorizeUser2 IS NOT NULL) - (CdslOfflineAccount_AuthorizeUser3 IS NOT NULL), 0) AS Pending
                  FROM Trans_CDSLOfflineAccount t
                 WHERE DATE(CdslOfflineAccount_CreateDateTime) BETWEEN fromdate AND todate
                   AND FIND_IN_SET(CdslOfflineAccount_CompanyID, REPLACE(REPLACE(Company, '''', ''), ' ', ''))
                   AND DPID IN (SELECT exch_TMCODE FROM tbl_master_companyexchange WHERE exch_internalid = Segmentid)) a
          LEFT JOIN tbl_master_user u ON u.user_id = a.CdslOfflineAccount_CreateUser
         WHERE authorizefor = 'L' OR (authorizefor = 'U' AND a.Pending > 0) OR (authorizefor = 'A' AND a.Pending = 0)
         ORDER BY a.CdslOfflineAccount_ID;
    END IF;
END //
DELIMITER ;

-- Export page (DataFetchandGridBind); every value arrives as text. Company and SegmentID as in
-- CDSL_AuthorizeDPAccount; authorized means authorized by two users, as there.
-- ids = 'Screen':
--   authorizefor U: 1) the authorized accounts not in a batch, created from fromdate to todate:
--     CdslOfflineAccount_ID, ApplicationNo, HolderName, PanNo, CreatedOn;
--     2) batchnumber: the next batch number, worked out as the page's own Next query does.
--   otherwise (the page treats A and L alike): 1) the accounts of the batches exported from
--     fromdate to todate: batchnumber, CdslOfflineAccount_ID, ApplicationNo, HolderName, PanNo,
--     ExportedOn; 2) those batches: batchnumber, counting, ExportedOn.
-- ids = a comma list ('0' for none): the listed accounts not yet in a batch get BatchNumber,
--   Userid and now. 1) the accounts of the batch, as in U; 2) batchnumber, counting; 3) the lines
--   of the upload file, none when the batch is empty. Columns of a line are written back to back,
--   so each is fixed width (RPAD text, LPAD numbers with 0) and a line's unused columns are NULL:
--   header: '01', DPID 8, batch number 5, account count 5, date ddmmyyyy 8;
--   account: '02', line number 5, application 16, product 4, first holder (title 10, first,
--   middle, last name 30 each, suffix 10, father 50), address (3 lines of 36, city, state and
--   country 25 each, pin 10), contact (office, residence, fax, mobile 17 each, e-mail 50),
--   identity (PAN 10, date of birth 10, gender 1, occupation 4, nationality 4), second and third
--   holder (first, middle, last name 30 each, PAN 10), bank (code 11, account type 4, account 20),
--   nominee (first, middle, last name 30 each).
DELIMITER //
CREATE PROCEDURE CDSL_ExportDPAccount(IN fromdate varchar(30), IN todate varchar(30), IN ids longtext,
    IN authorizefor varchar(10), IN Userid varchar(10), IN Company varchar(500), IN BatchNumber varchar(10),
    IN SegmentID varchar(10))
BEGIN
    DROP TEMPORARY TABLE IF EXISTS ExportAccount;
    CREATE TEMPORARY TABLE ExportAccount AS
        SELECT t.*, TRIM(CONCAT_WS(' ', NULLIF(FHlderFName, ''), NULLIF(FHlderMName, ''), NULLIF(FHlderLName, ''))) AS HolderName
          FROM Trans_CDSLOfflineAccount t
         WHERE FIND_IN_SET(CdslOfflineAccount_CompanyID, REPLACE(REPLACE(Company, '''', ''), ' ', ''))
           AND DPID IN (SELECT exch_TMCODE FROM tbl_master_companyexchange WHERE exch_internalid = SegmentID)
           AND (CdslOfflineAccount_AuthorizeUser1 IS NOT NULL) + (CdslOfflineAccount_AuthorizeUser2 IS NOT NULL)
               + (CdslOfflineAccount_AuthorizeUser3 IS NOT NULL) >= 2;

    IF ids = 'Screen' AND authorizefor = 'U' THEN
        SELECT CdslOfflineAccount_ID, CdslOfflineAccount_ApplicationNumber AS ApplicationNo, HolderName,
               FHlderPanNo AS PanNo, CdslOfflineAccount_CreateDateTime AS CreatedOn
          FROM ExportAccount
         WHERE CdslOfflineAccount_BatchNumber IS NULL
           AND DATE(CdslOfflineAccount_CreateDateTime) BETWEEN CAST(fromdate AS date) AND CAST(todate AS date)
         ORDER BY CdslOfflineAccount_ID;
        SELECT CASE WHEN CHAR_LENGTH(IFNULL(MAX(ExportFiles_BatchNumber), 0) + 1) < 3
                    THEN LPAD(IFNULL(MAX(ExportFiles_BatchNumber), 0) + 1, 3, '0')
                    ELSE IFNULL(MAX(ExportFiles_BatchNumber), 0) + 1 END AS batchnumber
          FROM Trans_ExportFiles WHERE ExportFiles_Type = 'CDSLCLNTUPLD';
    ELSEIF ids = 'Screen' THEN
        SELECT CdslOfflineAccount_BatchNumber AS batchnumber, CdslOfflineAccount_ID,
               CdslOfflineAccount_ApplicationNumber AS ApplicationNo, HolderName, FHlderPanNo AS PanNo,
               CdslOfflineAccount_BatchDateTime AS ExportedOn
          FROM ExportAccount
         WHERE CdslOfflineAccount_BatchNumber IS NOT NULL
           AND DATE(CdslOfflineAccount_BatchDateTime) BETWEEN CAST(fromdate AS date) AND CAST(todate AS date)
         ORDER BY CdslOfflineAccount_BatchNumber, CdslOfflineAccount_ID;
        SELECT CdslOfflineAccount_BatchNumber AS batchnumber, COUNT(*) AS counting,
               MAX(CdslOfflineAccount_BatchDateTime) AS ExportedOn
          FROM ExportAccount
         WHERE CdslOfflineAccount_BatchNumber IS NOT NULL
           AND DATE(CdslOfflineAccount_BatchDateTime) BETWEEN CAST(fromdate AS date) AND CAST(todate AS date)
         GROUP BY CdslOfflineAccount_BatchNumber
         ORDER BY CdslOfflineAccount_BatchNumber;
    ELSE
        UPDATE Trans_CDSLOfflineAccount t JOIN ExportAccount e ON e.CdslOfflineAccount_ID = t.CdslOfflineAccount_ID
           SET t.CdslOfflineAccount_BatchNumber = BatchNumber, t.CdslOfflineAccount_BatchUser = Userid,
               t.CdslOfflineAccount_BatchDateTime = NOW()
         WHERE FIND_IN_SET(t.CdslOfflineAccount_ID, ids) AND t.CdslOfflineAccount_BatchNumber IS NULL;
        DELETE FROM ExportAccount WHERE NOT FIND_IN_SET(CdslOfflineAccount_ID, ids) OR CdslOfflineAccount_BatchNumber IS NOT NULL;

        SELECT CdslOfflineAccount_ID, CdslOfflineAccount_ApplicationNumber AS ApplicationNo, HolderName,
               FHlderPanNo AS PanNo, CdslOfflineAccount_CreateDateTime AS CreatedOn
          FROM ExportAccount ORDER BY CdslOfflineAccount_ID;
        SELECT BatchNumber AS batchnumber, COUNT(*) AS counting FROM ExportAccount;
        SELECT RecordType, LineNumber, Account, FirstHolder, Address, Contact, Identity, SecondHolder, ThirdHolder, Bank, Nominee
          FROM (SELECT 0 AS SortKey, '01' AS RecordType, RPAD(IFNULL(MAX(DPID), ''), 8) AS LineNumber,
                       LPAD(BatchNumber, 5, '0') AS Account, LPAD(COUNT(*), 5, '0') AS FirstHolder,
                       DATE_FORMAT(NOW(), '%d%m%Y') AS Address, NULL AS Contact, NULL AS Identity,
                       NULL AS SecondHolder, NULL AS ThirdHolder, NULL AS Bank, NULL AS Nominee
                  FROM ExportAccount HAVING COUNT(*) > 0
                 UNION ALL
                SELECT CdslOfflineAccount_ID, '02', LPAD(ROW_NUMBER() OVER (ORDER BY CdslOfflineAccount_ID), 5, '0'),
                       CONCAT(RPAD(IFNULL(KRAAplicatnNo, ''), 16), RPAD(IFNULL(ProductTypeValue, ''), 4)),
                       CONCAT(RPAD(IFNULL(FHlderTitle, ''), 10), RPAD(IFNULL(FHlderFName, ''), 30), RPAD(IFNULL(FHlderMName, ''), 30),
                              RPAD(IFNULL(FHlderLName, ''), 30), RPAD(IFNULL(FHlderSufx, ''), 10), RPAD(IFNULL(FHlderFatherName, ''), 50)),
                       CONCAT(RPAD(IFNULL(FHlderCAdrs1, ''), 36), RPAD(IFNULL(FHlderCAdrs2, ''), 36), RPAD(IFNULL(FHlderCAdrs3, ''), 36),
                              RPAD(IFNULL(FHlderCCityText, ''), 25), RPAD(IFNULL(FHlderCStateText, ''), 25),
                              RPAD(IFNULL(FHlderCCountryText, ''), 25), RPAD(IFNULL(FHlderCPin, ''), 10)),
                       CONCAT(RPAD(IFNULL(TelOfc, ''), 17), RPAD(IFNULL(TelRes, ''), 17), RPAD(IFNULL(FaxNo, ''), 17),
                              RPAD(IFNULL(MobileNo, ''), 17), RPAD(IFNULL(EmailID, ''), 50)),
                       CONCAT(RPAD(IFNULL(FHlderPanNo, ''), 10), RPAD(IFNULL(DOBDate, ''), 10), RPAD(IFNULL(Gender, ''), 1),
                              RPAD(IFNULL(Occupation, ''), 4), RPAD(IFNULL(Nationality, ''), 4)),
                       CONCAT(RPAD(IFNULL(SHlderFName, ''), 30), RPAD(IFNULL(SHlderMName, ''), 30), RPAD(IFNULL(SHlderLName, ''), 30),
                              RPAD(IFNULL(SHlderPanNo, ''), 10)),
                       CONCAT(RPAD(IFNULL(THlderFName, ''), 30), RPAD(IFNULL(THlderMName, ''), 30), RPAD(IFNULL(THlderLName, ''), 30),
                              RPAD(IFNULL(THlderPanNo, ''), 10)),
                       CONCAT(RPAD(IFNULL(BENFBnkCode, ''), 11), RPAD(IFNULL(BENFBnkAcTypeValue, ''), 4), RPAD(IFNULL(BENFBnkAcNo, ''), 20)),
                       CONCAT(RPAD(IFNULL(NomineeFName, ''), 30), RPAD(IFNULL(NomineeMName, ''), 30), RPAD(IFNULL(NomineeLName, ''), 30))
                  FROM ExportAccount) l
         ORDER BY SortKey;
    END IF;

    DROP TEMPORARY TABLE ExportAccount;
END //
DELIMITER ;
