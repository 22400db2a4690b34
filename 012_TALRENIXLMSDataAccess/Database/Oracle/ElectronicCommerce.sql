-- src/Oracle/ElectronicCommerce (PurchaseOrderDataAccess, ProductTypeDataAccess, ...): the course
-- shop. Its orders as the student centre's left frame reads them
-- (PurchaseOrderLogic.getUserAllCourseFromOrders): the orders of a card number (OpenStuNo; Status
-- 1 unpaid, 2 paid, 9 closed), their lines, the products and the upbuild courses that each holds,
-- and the study periods that a bought course gives.

CREATE TABLE ec_Product (
    ProductID NUMBER(10) PRIMARY KEY,
    ProductName VARCHAR2(200) NOT NULL,
    Status NUMBER(2) DEFAULT 1,
    ImageFilePath VARCHAR2(200),
    Remark VARCHAR2(2000),
    CreateDate DATE DEFAULT SYSDATE
);
CREATE TABLE ec_Product_Course (
    ProductID NUMBER(10) NOT NULL,
    UpbuildCourseID NUMBER(10) NOT NULL,
    PRIMARY KEY (ProductID, UpbuildCourseID)
);
CREATE TABLE EC_PurchaseOrder (
    PurchaseOrderID NUMBER(10) PRIMARY KEY,
    PurchaseOrderCode VARCHAR2(50),
    TotalOrderPrice NUMBER,
    TotalOpenPoint NUMBER,
    Status NUMBER(2) DEFAULT 1,
    OpenStuNo VARCHAR2(20) NOT NULL,
    Remark VARCHAR2(500),
    Telephone VARCHAR2(50),
    Email VARCHAR2(100),
    CertificateNo VARCHAR2(30),
    LastDate DATE,
    CreateDate DATE DEFAULT SYSDATE
);
CREATE SEQUENCE EC_PurchaseOrder_S;
CREATE TABLE EC_PurchaseOrderDetail (
    PurchaseOrderDetailID NUMBER(10) PRIMARY KEY,
    PurchaseOrderID NUMBER(10) NOT NULL,
    ProductID NUMBER(10) NOT NULL,
    ProductPriceID NUMBER(10),
    Price NUMBER
);
CREATE SEQUENCE EC_PurchaseOrderDetail_S;
CREATE TABLE ec_Product_Study_Course (
    ProductStudyCourseID NUMBER(10) PRIMARY KEY,
    OpenStuNo VARCHAR2(20) NOT NULL,
    UpbuildCourseID NUMBER(10) NOT NULL,
    ProductID NUMBER(10),
    PurchaseOrderDetailID NUMBER(10),
    StartStudyTime DATE,
    EndStudyTime DATE
);
CREATE SEQUENCE ec_Product_Study_Course_S;
