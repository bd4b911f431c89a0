-- Plainest reference rows for the cdsl database. Loaded by db/setup.sh after schema.sql.

INSERT INTO tbl_master_country (cou_id, cou_country) VALUES (1, 'India'), (2, 'Nepal'), (3, 'Bhutan');

INSERT INTO tbl_master_state (id, state, countryId) VALUES
    (1, 'West Bengal', 1), (2, 'Maharashtra', 1), (3, 'Karnataka', 1), (4, 'Delhi', 1);

INSERT INTO tbl_master_city (city_id, city_name, state_id) VALUES
    (1, 'Kolkata', 1), (2, 'Howrah', 1), (3, 'Mumbai', 2), (4, 'Pune', 2), (5, 'Bengaluru', 3),
    (6, 'New Delhi', 4);

INSERT INTO Master_PANExemptCategory (PANExemptCategory_ID, PANExemptCategory_Description, PANExemptCategory_CDSLid) VALUES
    (1, 'Sikkim Resident', '1'), (2, 'Central / State Government Official', '2'),
    (3, 'Court Appointed Official', '3');

INSERT INTO Master_CdslStaticDataCode (CdslStaticData_FieldName, CdslStaticData_TypeCode, CdslStaticData_Description) VALUES
    ('BO Product Code', '01', 'Individual Resident'),
    ('BO Product Code', '02', 'Individual HUF'),
    ('BO Product Code', '03', 'Individual Director'),
    ('Education', '01', 'Under Graduate'),
    ('Education', '02', 'Graduate'),
    ('Education', '03', 'Post Graduate'),
    ('Geographical Code', '01', 'Metro'),
    ('Geographical Code', '02', 'Urban'),
    ('Geographical Code', '03', 'Rural'),
    ('Language', '01', 'English'),
    ('Language', '02', 'Hindi'),
    ('Language', '03', 'Bengali');

INSERT INTO Master_Currency (Currency_ID, Currency_Name, Currency_Symbol) VALUES
    (1, 'Indian Rupee', 'INR'), (2, 'US Dollar', 'USD');

INSERT INTO Master_CdslClients (CdslClients_BOID, CdslClients_FirstHolderName) VALUES
    ('2203450000000011', 'Kiran Ghosh'),
    ('2203450000000022', 'Sunil Mehta'),
    ('2203450000000033', 'Priya Nair');

INSERT INTO tbl_master_company (cmp_internalid, cmp_name) VALUES ('COR0000001', 'Demo Securities Ltd');

INSERT INTO tbl_master_companyexchange (exch_internalid, exch_compId, exch_exchId, exch_segmentId, exch_TMCODE) VALUES
    ('SEG0000001', 'COR0000001', 'EXC0000001', '10', '12034500');

INSERT INTO tbl_trans_menu (mnu_id, mnu_menuName) VALUES (1, 'Create DP Account'), (5, 'Export DP Account');

INSERT INTO tbl_master_user (user_id, user_name, user_loginId, user_password, user_status, user_activity) VALUES
    (1, 'Asha Rao', 'asha', 'asha', '1', 1),
    (2, 'Ravi Sen', 'ravi', 'ravi', '1', 1),
    (3, 'Meena Das', 'meena', 'meena', '1', 1);

INSERT INTO Master_KYCMain (KYCMain_CompanyID, KYCMain_ApplicationNumber, KYCMain_DocNo, KYCMain_ApplicationDate,
    KYCMain_ClientType, KYCMain_ClientUCC, KYCMain_BranchID, KYCMain_FirstName, KYCMain_MiddleName, KYCMain_LastName,
    KYCMain_FatherName, KYCMain_Gender, KYCMain_DOB, KYCMain_PAN, KYCMain_UID, KYCMain_EmailID, KYCMain_MobileNo,
    KYCMain_OfficePhone, KYCMain_ResPhone, KYCMain_Fax, KYCMain_Occupation, KYCMain_Nationality,
    KYCMain_CAddress1, KYCMain_CAddress2, KYCMain_CAddress3, KYCMain_CCity, KYCMain_CPin, KYCMain_CState, KYCMain_CCountry,
    KYCMain_PAddress1, KYCMain_PAddress2, KYCMain_PAddress3, KYCMain_PCity, KYCMain_PPin, KYCMain_PState, KYCMain_PCountry,
    KYCMain_CreateUser, KYCMain_CreateDateTime) VALUES
    ('COR0000001', 'APP1001', 'F1001', '2024-01-08', 'Individual', 'UCC1001', 'BR01', 'Arjun', 'Kumar', 'Bose', 'Prakash Bose', 'M', '1980-03-14', 'ABCPB1001A', '', 'arjun.bose@example.com', '9830010001', '03322001001', '03324001001', '', 'Service', 'Indian', '12 Park Street', 'Park Circus', '', 1, '700016', 1, 1, '12 Park Street', 'Park Circus', '', 1, '700016', 1, 1, 1, '2024-01-08'),
    ('COR0000001', 'APP1002', 'F1002', '2024-01-09', 'Individual', 'UCC1002', 'BR01', 'Nandini', '', 'Roy', 'Sujit Roy', 'F', '1985-07-02', 'ABCPR1002B', '', 'nandini.roy@example.com', '9830010002', '', '03324001002', '', 'Business', 'Indian', '4 Lake Road', 'Ballygunge', '', 1, '700029', 1, 1, '4 Lake Road', 'Ballygunge', '', 1, '700029', 1, 1, 1, '2024-01-09'),
    ('COR0000001', 'APP1003', 'F1003', '2024-01-10', 'Individual', 'UCC1003', 'BR01', 'Vikram', 'Singh', 'Rathore', 'Ajay Rathore', 'M', '1978-11-21', 'ABCPR1003C', '', 'vikram.rathore@example.com', '9830010003', '', '', '', 'Professional', 'Indian', '7 G T Road', 'Salkia', '', 2, '711106', 1, 1, '7 G T Road', 'Salkia', '', 2, '711106', 1, 1, 1, '2024-01-10'),
    ('COR0000001', 'APP1004', 'F1004', '2024-01-11', 'Individual', 'UCC1004', 'BR02', 'Sneha', '', 'Patil', 'Mohan Patil', 'F', '1990-05-30', 'ABCPP1004D', '', 'sneha.patil@example.com', '9820010004', '', '', '', 'Service', 'Indian', '21 Hill Road', 'Bandra West', '', 3, '400050', 2, 1, '21 Hill Road', 'Bandra West', '', 3, '400050', 2, 1, 1, '2024-01-11'),
    ('COR0000001', 'APP1005', 'F1005', '2024-01-12', 'Individual', 'UCC1005', 'BR02', 'Rahul', 'Dev', 'Joshi', 'Dev Joshi', 'M', '1982-09-09', 'ABCPJ1005E', '', 'rahul.joshi@example.com', '9820010005', '', '', '', 'Business', 'Indian', '3 FC Road', 'Shivajinagar', '', 4, '411005', 2, 1, '3 FC Road', 'Shivajinagar', '', 4, '411005', 2, 1, 1, '2024-01-12'),
    ('COR0000001', 'APP1006', 'F1006', '2024-01-15', 'Individual', 'UCC1006', 'BR03', 'Lakshmi', '', 'Iyer', 'Ramesh Iyer', 'F', '1975-12-01', 'ABCPI1006F', '', 'lakshmi.iyer@example.com', '9845010006', '', '', '', 'Retired', 'Indian', '9 MG Road', 'Ashok Nagar', '', 5, '560001', 3, 1, '9 MG Road', 'Ashok Nagar', '', 5, '560001', 3, 1, 1, '2024-01-15'),
    ('COR0000001', 'APP1007', 'F1007', '2024-01-16', 'Individual', 'UCC1007', 'BR01', 'Sourav', '', 'Dutta', 'Tapan Dutta', 'M', '1988-02-17', 'ABCPD1007G', '', 'sourav.dutta@example.com', '9830010007', '', '', '', 'Service', 'Indian', '15 Rash Behari Avenue', 'Gariahat', '', 1, '700019', 1, 1, '15 Rash Behari Avenue', 'Gariahat', '', 1, '700019', 1, 1, 1, '2024-01-16'),
    ('COR0000001', 'APP1008', 'F1008', '2024-01-17', 'Individual', 'UCC1008', 'BR04', 'Pooja', 'Rani', 'Sharma', 'Vinod Sharma', 'F', '1992-08-25', 'ABCPS1008H', '', 'pooja.sharma@example.com', '9810010008', '', '', '', 'Student', 'Indian', '22 Janpath', 'Connaught Place', '', 6, '110001', 4, 1, '22 Janpath', 'Connaught Place', '', 6, '110001', 4, 1, 1, '2024-01-17'),
    ('COR0000001', 'APP1009', 'F1009', '2024-01-18', 'Individual', 'UCC1009', 'BR01', 'Debashis', '', 'Mitra', 'Amal Mitra', 'M', '1970-04-04', 'ABCPM1009J', '', 'debashis.mitra@example.com', '9830010009', '', '', '', 'Business', 'Indian', '8 Camac Street', '', '', 1, '700017', 1, 1, '8 Camac Street', '', '', 1, '700017', 1, 1, 1, '2024-01-18'),
    ('COR0000001', 'APP1010', 'F1010', '2024-01-19', 'Individual', 'UCC1010', 'BR02', 'Anita', '', 'Kulkarni', 'Suresh Kulkarni', 'F', '1983-10-12', 'ABCPK1010K', '', 'anita.kulkarni@example.com', '9820010010', '', '', '', 'Professional', 'Indian', '5 Marine Drive', 'Churchgate', '', 3, '400020', 2, 1, '5 Marine Drive', 'Churchgate', '', 3, '400020', 2, 1, 1, '2024-01-19'),
    ('COR0000001', 'APP1011', 'F1011', '2024-01-22', 'Individual', 'UCC1011', 'BR03', 'Karthik', '', 'Rao', 'Venkat Rao', 'M', '1987-06-18', 'ABCPR1011L', '', 'karthik.rao@example.com', '9845010011', '', '', '', 'Service', 'Indian', '40 Brigade Road', '', '', 5, '560025', 3, 1, '40 Brigade Road', '', '', 5, '560025', 3, 1, 1, '2024-01-22'),
    ('COR0000001', 'APP1012', 'F1012', '2024-01-23', 'Individual', 'UCC1012', 'BR01', 'Mousumi', '', 'Sen', 'Bimal Sen', 'F', '1979-01-29', 'ABCPS1012M', '', 'mousumi.sen@example.com', '9830010012', '', '', '', 'Housewife', 'Indian', '18 Southern Avenue', 'Lake Market', '', 1, '700029', 1, 1, '18 Southern Avenue', 'Lake Market', '', 1, '700029', 1, 1, 1, '2024-01-23');

UPDATE Master_KYCMain SET KYCMain_AnnualIncome = '1-5 Lakh', KYCMain_Status = 'Resident Individual';
