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
