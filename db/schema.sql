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
