-- src/Oracle/ElectronicCommerce (PurchaseOrderDataAccess, ProductTypeDataAccess, ProductDataAccess,
-- EC_ProductMainTypeDataAccess, ChannelDataAccess, KeyWordSynonymsDataAccess): the course shop. Its
-- orders as the student centre's left frame reads them
-- (PurchaseOrderLogic.getUserAllCourseFromOrders): the orders of a card number (OpenStuNo; Status
-- 0 not submitted, 1 unpaid, 2 paid, 3 failed, 4 given, 9 closed), their lines, the products and
-- the upbuild courses that each holds, and the study periods that a bought course gives. Then the
-- products' prices, universities, kinds, main types (ec_ProductMainType, in Oracle.sql), images,
-- related products and channels, the search's key words, the points that the orders give, the
-- applications to drop a bought course, the views that the queries read a product through
-- (LMS_PRODUCTCOURSE, LMS_PRODUCTPRICE, ...) and the package PKG_EC_PurchaseOrder: the account,
-- an order and its payment from the account, a product's price and state, the courses bought, how
-- many of a product's courses can still be bought, and the drops.

-- Status 1 on sale; Period the hours that it teaches; Score and Counts its marks by the buyers
CREATE TABLE ec_Product (
    ProductID NUMBER(10) PRIMARY KEY,
    ProductName VARCHAR2(200) NOT NULL,
    Status NUMBER(2) DEFAULT 1,
    ImageFilePath VARCHAR2(200),
    Remark VARCHAR2(2000),
    MarketPrice NUMBER,
    Introduction VARCHAR2(2000),
    DemoUrl VARCHAR2(200),
    Object VARCHAR2(500),
    Outline VARCHAR2(2000),
    TeacherName VARCHAR2(100),
    SpeakerTeacher VARCHAR2(100),
    Source VARCHAR2(100),
    Period NUMBER(10),
    Score NUMBER,
    Counts NUMBER(10) DEFAULT 0,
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
    Price NUMBER,
    Quantity NUMBER(10) DEFAULT 1,
    OpenPoint NUMBER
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

-- a product's prices: by the way of paying (PriceWayCode 01 money, 02 points) and the kind of
-- price (ProductPriceTypeCode, dic_ProductPriceType: 01 the member's price, ...); OpenPoint the
-- points that buying it gives
CREATE TABLE dic_ProductPriceType (ProductPriceTypeCode VARCHAR2(4) PRIMARY KEY, ProductPriceTypeName VARCHAR2(50));
CREATE TABLE ec_Product_Price (
    ProductPriceID NUMBER(10) PRIMARY KEY,
    ProductID NUMBER(10) NOT NULL,
    PriceWayCode VARCHAR2(4) DEFAULT '01',
    ProductPriceTypeCode VARCHAR2(4) DEFAULT '01',
    Price NUMBER,
    OpenPoint NUMBER
);
-- the universities that sell a product; its main types (ec_ProductMainType: a first type, parent
-- 0, and its second types) and its kinds (ec_ProductType, such as 002 recommended, in their
-- DisplayOrder); the products shown with it
CREATE TABLE ec_Product_University (
    ProductID NUMBER(10) NOT NULL,
    UniversityCode VARCHAR2(20) NOT NULL,
    PRIMARY KEY (ProductID, UniversityCode)
);
CREATE TABLE ec_Product_ProductMainType (
    ProductID NUMBER(10) NOT NULL,
    ProductMainTypeID NUMBER(10) NOT NULL,
    PRIMARY KEY (ProductID, ProductMainTypeID)
);
CREATE TABLE ec_ProductType (
    ProductTypeID NUMBER(10) PRIMARY KEY,
    ProductTypeCode VARCHAR2(20) NOT NULL,
    ProductTypeName VARCHAR2(100)
);
CREATE TABLE ec_Product_ProductType (
    ProductID NUMBER(10) NOT NULL,
    ProductTypeID NUMBER(10) NOT NULL,
    DisplayOrder NUMBER(10) DEFAULT 0,
    OperateDate DATE DEFAULT SYSDATE,
    PRIMARY KEY (ProductID, ProductTypeID)
);
CREATE TABLE ec_Product_RelateProduct (
    ProductID NUMBER(10) NOT NULL,
    RelateProduct NUMBER(10) NOT NULL,
    PRIMARY KEY (ProductID, RelateProduct)
);
-- the images of a product (ProductImageTypeCode 01) or of a main type (02, ProductID holding the
-- main type), by the terminal (TermialTypeCode 1 computer, 2 phone)
CREATE TABLE ec_ProductImage (
    ProductImageID NUMBER(10) PRIMARY KEY,
    ProductID NUMBER(10) NOT NULL,
    ProductImageTypeCode VARCHAR2(4) DEFAULT '01',
    TermialTypeCode VARCHAR2(4) DEFAULT '1',
    IsThumbnail NUMBER(1) DEFAULT 1,
    FilePath VARCHAR2(200) NOT NULL
);
-- the shop's channels and the main types that each shows for a university (IsSearch 1: searched)
CREATE TABLE ec_Channel (
    ChannelID NUMBER(10) PRIMARY KEY,
    ChannelName VARCHAR2(100) NOT NULL,
    IsSearch NUMBER(1) DEFAULT 1
);
CREATE TABLE ec_Channel_ProductMainType (
    ChannelID NUMBER(10) NOT NULL,
    ProductMainTypeID NUMBER(10) NOT NULL,
    UniversityCode VARCHAR2(20) NOT NULL,
    PRIMARY KEY (ChannelID, ProductMainTypeID, UniversityCode)
);
-- a university's key words of the search (KeywordType its group) and their synonyms
CREATE TABLE Jallanor_CourseKeyword (
    KeywordID NUMBER(10) PRIMARY KEY,
    KeywordName VARCHAR2(100) NOT NULL,
    KeywordType VARCHAR2(20),
    UniversityCode VARCHAR2(20) NOT NULL
);
CREATE TABLE Jallanor_KeywordSynonyms (
    KeywordID NUMBER(10) NOT NULL,
    SynonymsName VARCHAR2(100) NOT NULL
);
-- the points of a card number: given by a paid order, spent by one paid with points
CREATE TABLE ec_StudentPoint (
    PointID NUMBER(10) PRIMARY KEY,
    OpenStuNo VARCHAR2(20) NOT NULL,
    Point NUMBER NOT NULL,
    PurchaseOrderID NUMBER(10),
    Remark VARCHAR2(200),
    CreateDate DATE DEFAULT SYSDATE
);
CREATE SEQUENCE ec_StudentPoint_S;
-- an application to drop a product of a paid order and have its price back: AuditStatus 0
-- waiting, 1 passed, 2 refused
CREATE TABLE ec_DropCourseApply (
    ApplyID NUMBER(10) PRIMARY KEY,
    OpenStuNo VARCHAR2(20) NOT NULL,
    PurchaseOrderID NUMBER(10) NOT NULL,
    PurchaseOrderDetailID NUMBER(10) NOT NULL,
    ProductID NUMBER(10) NOT NULL,
    ApplyInfo VARCHAR2(1000),
    AuditStatus CHAR(1) DEFAULT '0',
    AuditInfo VARCHAR2(1000),
    ApplyDate DATE DEFAULT SYSDATE,
    AuditDate DATE
);
CREATE SEQUENCE ec_DropCourseApply_S;

-- the prices with their kinds' names
CREATE VIEW LMS_ProductPrice AS
SELECT a.ProductPriceID, a.ProductID, a.PriceWayCode, a.ProductPriceTypeCode, t.ProductPriceTypeName, a.Price, a.OpenPoint
FROM ec_Product_Price a LEFT JOIN dic_ProductPriceType t ON a.ProductPriceTypeCode = t.ProductPriceTypeCode;
-- a main type's image on each terminal
CREATE VIEW LMS_ProductTypeImage AS
SELECT ProductID ProductMainTypeID, TermialTypeCode, FilePath ImageFilePath FROM ec_ProductImage
WHERE ProductImageTypeCode = '02' AND IsThumbnail = 1;
-- the products with their course (its study period and its kind of period), their main type and
-- its first type, on the computer (LMS_PRODUCTCOURSE) and on the phone (LMS_PRODUCTCOURSE_2: those
-- with a phone image, which they show)
CREATE VIEW LMS_ProductCourse AS
SELECT p.ProductID, p.ProductName, p.MarketPrice, p.ImageFilePath, p.CreateDate, p.Status, p.Remark, p.Introduction,
       p.DemoUrl, p.Object, p.Outline, p.TeacherName, p.SpeakerTeacher, p.Source, p.Period, p.Score, p.Counts,
       c.UpbuildCourseID, u.Name UpbuildCourseName, u.ValidPeriod, v.ValidPeriodTypeName, m.ProductMainTypeID,
       t.ProductMainTypeName, f.ProductMainTypeName FirstMainTypeName
FROM ec_Product p
JOIN ec_Product_Course c ON c.ProductID = p.ProductID
LEFT JOIN jw_UpbuildCourse u ON u.UpbuildCourseID = c.UpbuildCourseID
LEFT JOIN dic_ValidPeriodType v ON v.ValidPeriodTypeCode = u.ValidPeriodTypeCode
LEFT JOIN ec_Product_ProductMainType m ON m.ProductID = p.ProductID
LEFT JOIN ec_ProductMainType t ON t.ProductMainTypeID = m.ProductMainTypeID
LEFT JOIN ec_ProductMainType f ON f.ProductMainTypeID = t.ParentProductMainTypeID;
CREATE VIEW LMS_ProductCourse_2 AS
SELECT a.ProductID, a.ProductName, a.MarketPrice, i.FilePath ImageFilePath, a.CreateDate, a.Status, a.Remark,
       a.Introduction, a.DemoUrl, a.Object, a.Outline, a.TeacherName, a.SpeakerTeacher, a.Source, a.Period, a.Score,
       a.Counts, a.UpbuildCourseID, a.UpbuildCourseName, a.ValidPeriod, a.ValidPeriodTypeName, a.ProductMainTypeID,
       a.ProductMainTypeName, a.FirstMainTypeName
FROM LMS_ProductCourse a
JOIN ec_ProductImage i ON i.ProductID = a.ProductID AND i.ProductImageTypeCode = '01' AND i.TermialTypeCode = '2' AND i.IsThumbnail = 1;

DELIMITER //
CREATE PACKAGE PKG_EC_PurchaseOrder AS
    PROCEDURE PR_EC_GetStudentAccount(p_OpenStuNo VARCHAR2, p_AccountMoney OUT NUMBER, p_AccountPoint OUT NUMBER);
    PROCEDURE PR_EC_DeductFree(p_OpenStuNo VARCHAR2, p_Subtract NUMBER, p_InitialIP VARCHAR2, p_Remark VARCHAR2,
        p_Operator VARCHAR2, p_Result OUT NUMBER);
    PROCEDURE PR_EC_AddPurchaseOrder(p_PurchaseOrderCode VARCHAR2, p_TotalOrderPrice NUMBER, p_TotalOpenPoint NUMBER,
        p_Status NUMBER, p_OpenStuNo VARCHAR2, p_Remark VARCHAR2, p_Telephone VARCHAR2, p_Email VARCHAR2,
        p_CertificateNo VARCHAR2, p_LastDate DATE, p_CartProducts VARCHAR2, p_PurchaseOrderID OUT NUMBER);
    PROCEDURE PR_EC_PayPurchaseOrder(p_PurchaseOrderID NUMBER, p_InitialIP VARCHAR2, p_Operator VARCHAR2,
        p_Result OUT NUMBER, p_Message OUT VARCHAR2);
    PROCEDURE PR_EC_ECPayPurchaseOrder(p_PurchaseOrderID NUMBER, p_InitialIP VARCHAR2, p_Operator VARCHAR2,
        p_Result OUT NUMBER, p_Message OUT VARCHAR2);
    PROCEDURE PR_EC_GetCoursesByOpenStuNo(p_OpenStuNo VARCHAR2, p_TerminalType VARCHAR2);
    PROCEDURE PR_EC_IsUserBuyedCourse(p_CourseIDs VARCHAR2, p_UserID NUMBER, p_Status VARCHAR2);
    PROCEDURE PR_EC_IsUserBuyedProductPrice(p_ProductPriceIDs VARCHAR2, p_UserID NUMBER, p_Status VARCHAR2);
    PROCEDURE PR_EC_ProductCanBuyOthers(p_OpenStuNo VARCHAR2, p_ProductId NUMBER, p_Result OUT NUMBER);
    PROCEDURE PR_EC_ProductCanBuy(p_OpenStuNo VARCHAR2, p_ProductId NUMBER, p_Result OUT NUMBER);
    PROCEDURE PR_EC_GetWithdrawauditStatus(p_OpenStuNo VARCHAR2, p_UpbuildCourseID VARCHAR2,
        p_PurchaseOrderDetailID VARCHAR2, p_Result OUT VARCHAR2);
    PROCEDURE PR_EC_DropCourseList(p_OpenStuNo VARCHAR2, p_Begin DATE, p_End DATE, p_PurchaseOrderCode VARCHAR2,
        p_SelectType VARCHAR2);
    PROCEDURE PR_EC_GetDropCourseInfo(p_OpenStuNo VARCHAR2, p_PurchaseOrderID VARCHAR2, p_ProductID VARCHAR2,
        p_SelectType VARCHAR2);
    PROCEDURE PR_EC_ApplyDropCourse(p_OpenStuNo VARCHAR2, p_PurchaseOrderID VARCHAR2, p_ProductID VARCHAR2,
        p_ApplyInfo VARCHAR2, p_Message OUT VARCHAR2);
    PROCEDURE PR_EC_CheckProduct(p_ProductId NUMBER, p_OpenStuNo VARCHAR2, p_IsReading OUT CHAR, p_IsOrdered OUT CHAR);
    PROCEDURE PR_EC_GetProductPrice(p_ProductId NUMBER, p_PriceWayCode VARCHAR2, p_ProductPriceTypeCode VARCHAR2,
        p_Price OUT NUMBER, p_OpenPoint OUT NUMBER, p_MarketPrice OUT NUMBER);
END;
//
CREATE PACKAGE BODY PKG_EC_PurchaseOrder AS
    -- the money on the account of a card number: paid in and given back by withdrawals, less
    -- refunds and subtractions (as Fun_GetStudentAccountMoney_JALLANOR counts it)
    FUNCTION money_of(p_OpenStuNo VARCHAR2) RETURN NUMBER AS
        v_Money NUMBER;
    BEGIN
        SELECT NVL(SUM(NVL(Pay, 0) - NVL(Refundment, 0) - NVL(Subtract, 0) + NVL(Withdraw, 0)), 0) INTO v_Money
        FROM fy_StudentAccount WHERE OpenStuNo = p_OpenStuNo;
        RETURN v_Money;
    END;

    -- the end of a study that starts now: the course's valid period in days (01), months (02) or
    -- years (03)
    FUNCTION study_end(p_UpbuildCourseID NUMBER) RETURN DATE AS
        v_End DATE;
    BEGIN
        SELECT MAX(CASE ValidPeriodTypeCode WHEN '01' THEN SYSDATE + INTERVAL ValidPeriod DAY
                                            WHEN '02' THEN ADD_MONTHS(SYSDATE, ValidPeriod)
                                            WHEN '03' THEN ADD_MONTHS(SYSDATE, 12 * ValidPeriod) END) INTO v_End
        FROM jw_UpbuildCourse WHERE UpbuildCourseID = p_UpbuildCourseID;
        RETURN v_End;
    END;

    PROCEDURE PR_EC_GetStudentAccount(p_OpenStuNo VARCHAR2, p_AccountMoney OUT NUMBER, p_AccountPoint OUT NUMBER) AS
    BEGIN
        p_AccountMoney := money_of(p_OpenStuNo);
        SELECT NVL(SUM(Point), 0) INTO p_AccountPoint FROM ec_StudentPoint WHERE OpenStuNo = p_OpenStuNo;
    END;

    -- takes the sum from the account when it holds that much: 1, else 0
    PROCEDURE PR_EC_DeductFree(p_OpenStuNo VARCHAR2, p_Subtract NUMBER, p_InitialIP VARCHAR2, p_Remark VARCHAR2,
        p_Operator VARCHAR2, p_Result OUT NUMBER) AS
    BEGIN
        IF p_Subtract IS NULL OR p_Subtract <= 0 OR money_of(p_OpenStuNo) < p_Subtract THEN
            p_Result := 0;
        ELSE
            INSERT INTO fy_StudentAccount (AccountID, OpenStuNo, Subtract, Remark)
            VALUES (fy_StudentAccount_Seq.NEXTVAL, p_OpenStuNo, p_Subtract, p_Remark);
            p_Result := 1;
        END IF;
    END;

    -- a new order of the cart (its products "id,name,price type,price way,quantity,price id,kind"
    -- between |), each line at the product's price of that id, or of its way and type
    PROCEDURE PR_EC_AddPurchaseOrder(p_PurchaseOrderCode VARCHAR2, p_TotalOrderPrice NUMBER, p_TotalOpenPoint NUMBER,
        p_Status NUMBER, p_OpenStuNo VARCHAR2, p_Remark VARCHAR2, p_Telephone VARCHAR2, p_Email VARCHAR2,
        p_CertificateNo VARCHAR2, p_LastDate DATE, p_CartProducts VARCHAR2, p_PurchaseOrderID OUT NUMBER) AS
        v_Rest VARCHAR2(4000) := p_CartProducts;
        v_Item VARCHAR2(1000);
        v_ProductID NUMBER;
        v_PriceID NUMBER;
        v_Quantity NUMBER;
        v_Price NUMBER;
        v_Point NUMBER;
    BEGIN
        p_PurchaseOrderID := EC_PurchaseOrder_S.NEXTVAL;
        INSERT INTO EC_PurchaseOrder (PurchaseOrderID, PurchaseOrderCode, TotalOrderPrice, TotalOpenPoint, Status, OpenStuNo,
            Remark, Telephone, Email, CertificateNo, LastDate)
        VALUES (p_PurchaseOrderID, NVL(p_PurchaseOrderCode, TO_CHAR(SYSDATE, 'YYYYMMDD') || LPAD(p_PurchaseOrderID, 8, '0')),
            p_TotalOrderPrice, p_TotalOpenPoint, NVL(p_Status, 1), p_OpenStuNo, p_Remark, p_Telephone, p_Email,
            p_CertificateNo, NVL(p_LastDate, SYSDATE + INTERVAL 7 DAY));
        WHILE v_Rest IS NOT NULL LOOP
            IF INSTR(v_Rest, '|') > 0 THEN
                v_Item := SUBSTR(v_Rest, 1, INSTR(v_Rest, '|') - 1);
                v_Rest := SUBSTR(v_Rest, INSTR(v_Rest, '|') + 1);
            ELSE
                v_Item := v_Rest;
                v_Rest := NULL;
            END IF;
            v_ProductID := TO_NUMBER(SUBSTRING_INDEX(v_Item, ',', 1));
            v_Quantity := NVL(TO_NUMBER(SUBSTRING_INDEX(SUBSTRING_INDEX(v_Item, ',', 5), ',', -1)), 1);
            v_PriceID := TO_NUMBER(SUBSTRING_INDEX(SUBSTRING_INDEX(v_Item, ',', 6), ',', -1));
            SELECT MAX(ProductPriceID), MAX(Price), MAX(OpenPoint) INTO v_PriceID, v_Price, v_Point FROM ec_Product_Price
            WHERE ProductID = v_ProductID
              AND (ProductPriceID = v_PriceID
                   OR (NVL(v_PriceID, 0) = 0 AND PriceWayCode = SUBSTRING_INDEX(SUBSTRING_INDEX(v_Item, ',', 4), ',', -1)
                       AND ProductPriceTypeCode = SUBSTRING_INDEX(SUBSTRING_INDEX(v_Item, ',', 3), ',', -1)));
            INSERT INTO EC_PurchaseOrderDetail (PurchaseOrderDetailID, PurchaseOrderID, ProductID, ProductPriceID, Price, Quantity, OpenPoint)
            VALUES (EC_PurchaseOrderDetail_S.NEXTVAL, p_PurchaseOrderID, v_ProductID, v_PriceID, v_Price * v_Quantity, v_Quantity,
                v_Point * v_Quantity);
        END LOOP;
    END;

    -- pays an unpaid order of its time from the account of its card number, when the account
    -- holds its price: the price is subtracted, the points given, the order paid, and each of its
    -- courses studied from now for its valid period
    PROCEDURE pay(p_PurchaseOrderID NUMBER, p_Operator VARCHAR2, p_Result OUT NUMBER, p_Message OUT VARCHAR2) AS
        v_OpenStuNo VARCHAR2(20);
        v_Code VARCHAR2(50);
        v_Price NUMBER;
        v_Point NUMBER;
        v_Status NUMBER;
        v_LastDate DATE;
    BEGIN
        p_Result := 0;
        SELECT MAX(OpenStuNo), MAX(PurchaseOrderCode), MAX(Status), MAX(LastDate) INTO v_OpenStuNo, v_Code, v_Status, v_LastDate
        FROM EC_PurchaseOrder WHERE PurchaseOrderID = p_PurchaseOrderID;
        SELECT NVL(SUM(Price), 0), NVL(SUM(OpenPoint), 0) INTO v_Price, v_Point
        FROM EC_PurchaseOrderDetail WHERE PurchaseOrderID = p_PurchaseOrderID;
        IF v_OpenStuNo IS NULL THEN
            p_Message := '订单不存在';
        ELSIF v_Status <> 1 THEN
            p_Message := '订单不是待付款的订单';
        ELSIF v_LastDate < SYSDATE THEN
            p_Message := '订单已过付款期限';
        ELSIF money_of(v_OpenStuNo) < v_Price THEN
            p_Message := '账户余额不足';
        ELSE
            IF v_Price > 0 THEN
                INSERT INTO fy_StudentAccount (AccountID, OpenStuNo, Subtract, Remark)
                VALUES (fy_StudentAccount_Seq.NEXTVAL, v_OpenStuNo, v_Price, '订单' || v_Code);
            END IF;
            IF v_Point <> 0 THEN
                INSERT INTO ec_StudentPoint (PointID, OpenStuNo, Point, PurchaseOrderID, Remark)
                VALUES (ec_StudentPoint_S.NEXTVAL, v_OpenStuNo, v_Point, p_PurchaseOrderID, '订单' || v_Code);
            END IF;
            UPDATE EC_PurchaseOrder SET Status = 2 WHERE PurchaseOrderID = p_PurchaseOrderID;
            FOR c IN (SELECT d.PurchaseOrderDetailID, d.ProductID, pc.UpbuildCourseID FROM EC_PurchaseOrderDetail d
                      JOIN ec_Product_Course pc ON pc.ProductID = d.ProductID WHERE d.PurchaseOrderID = p_PurchaseOrderID) LOOP
                INSERT INTO ec_Product_Study_Course (ProductStudyCourseID, OpenStuNo, UpbuildCourseID, ProductID,
                    PurchaseOrderDetailID, StartStudyTime, EndStudyTime)
                VALUES (ec_Product_Study_Course_S.NEXTVAL, v_OpenStuNo, c.UpbuildCourseID, c.ProductID, c.PurchaseOrderDetailID,
                    SYSDATE, study_end(c.UpbuildCourseID));
            END LOOP;
            p_Result := 1;
            p_Message := '订单支付成功';
        END IF;
    END;

    PROCEDURE PR_EC_PayPurchaseOrder(p_PurchaseOrderID NUMBER, p_InitialIP VARCHAR2, p_Operator VARCHAR2,
        p_Result OUT NUMBER, p_Message OUT VARCHAR2) AS
    BEGIN
        pay(p_PurchaseOrderID, p_Operator, p_Result, p_Message);
    END;

    -- the shop's pages pay the same way
    PROCEDURE PR_EC_ECPayPurchaseOrder(p_PurchaseOrderID NUMBER, p_InitialIP VARCHAR2, p_Operator VARCHAR2,
        p_Result OUT NUMBER, p_Message OUT VARCHAR2) AS
    BEGIN
        pay(p_PurchaseOrderID, p_Operator, p_Result, p_Message);
    END;

    -- the courses of the paid orders of a card number, with the product's image on the terminal
    PROCEDURE PR_EC_GetCoursesByOpenStuNo(p_OpenStuNo VARCHAR2, p_TerminalType VARCHAR2) AS
    BEGIN
        SELECT pc.UpbuildCourseID, p.ProductName, d.Price, a.CreateDate, p.Remark,
               NVL((SELECT MAX(i.FilePath) FROM ec_ProductImage i WHERE i.ProductID = p.ProductID AND i.ProductImageTypeCode = '01'
                      AND i.TermialTypeCode = NVL(p_TerminalType, '1')), p.ImageFilePath) ImageFilePath
        FROM EC_PurchaseOrder a
        JOIN EC_PurchaseOrderDetail d ON d.PurchaseOrderID = a.PurchaseOrderID
        JOIN ec_Product p ON p.ProductID = d.ProductID
        JOIN ec_Product_Course pc ON pc.ProductID = p.ProductID
        WHERE a.OpenStuNo = p_OpenStuNo AND a.Status = 2
        ORDER BY a.CreateDate DESC;
    END;

    -- the orders of a status: '1' paid; none: not submitted and paid; any other: unpaid, paid,
    -- failed, given and closed
    FUNCTION status_matches(p_OrderStatus NUMBER, p_Status VARCHAR2) RETURN NUMBER AS
    BEGIN
        IF p_Status = '1' THEN
            RETURN CASE WHEN p_OrderStatus = 2 THEN 1 ELSE 0 END;
        ELSIF p_Status IS NULL THEN
            RETURN CASE WHEN p_OrderStatus IN (0, 2) THEN 1 ELSE 0 END;
        END IF;
        RETURN CASE WHEN p_OrderStatus IN (1, 2, 3, 4, 9) THEN 1 ELSE 0 END;
    END;

    -- which of the courses (ids between commas) the user bought
    PROCEDURE PR_EC_IsUserBuyedCourse(p_CourseIDs VARCHAR2, p_UserID NUMBER, p_Status VARCHAR2) AS
    BEGIN
        SELECT DISTINCT pc.UpbuildCourseID CourseID
        FROM EC_PurchaseOrder a
        JOIN StudentBaseInfo s ON s.OpenStuNo = a.OpenStuNo
        JOIN EC_PurchaseOrderDetail d ON d.PurchaseOrderID = a.PurchaseOrderID
        JOIN ec_Product_Course pc ON pc.ProductID = d.ProductID
        WHERE s.UserID = p_UserID AND status_matches(a.Status, p_Status) = 1
          AND INSTR(',' || REPLACE(p_CourseIDs, ' ', '') || ',', ',' || pc.UpbuildCourseID || ',') > 0;
    END;

    -- which of the prices (ids between commas) the user bought
    PROCEDURE PR_EC_IsUserBuyedProductPrice(p_ProductPriceIDs VARCHAR2, p_UserID NUMBER, p_Status VARCHAR2) AS
    BEGIN
        SELECT DISTINCT d.ProductPriceID
        FROM EC_PurchaseOrder a
        JOIN StudentBaseInfo s ON s.OpenStuNo = a.OpenStuNo
        JOIN EC_PurchaseOrderDetail d ON d.PurchaseOrderID = a.PurchaseOrderID
        WHERE s.UserID = p_UserID AND status_matches(a.Status, p_Status) = 1
          AND INSTR(',' || REPLACE(p_ProductPriceIDs, ' ', '') || ',', ',' || d.ProductPriceID || ',') > 0;
    END;

    -- how many of the product's courses the card number can still buy: those that he does not
    -- study yet, through another product (ProductCanBuyOthers) or through any (ProductCanBuy)
    PROCEDURE can_buy(p_OpenStuNo VARCHAR2, p_ProductId NUMBER, p_Others NUMBER, p_Result OUT NUMBER) AS
    BEGIN
        SELECT COUNT(*) INTO p_Result FROM ec_Product_Course pc
        WHERE pc.ProductID = p_ProductId
          AND NOT EXISTS (SELECT 1 FROM ec_Product_Study_Course s
                          WHERE s.OpenStuNo = p_OpenStuNo AND s.UpbuildCourseID = pc.UpbuildCourseID
                            AND (p_Others = 0 OR s.ProductID <> p_ProductId)
                            AND (s.EndStudyTime IS NULL OR s.EndStudyTime > SYSDATE));
    END;
    PROCEDURE PR_EC_ProductCanBuyOthers(p_OpenStuNo VARCHAR2, p_ProductId NUMBER, p_Result OUT NUMBER) AS
    BEGIN
        can_buy(p_OpenStuNo, p_ProductId, 1, p_Result);
    END;
    PROCEDURE PR_EC_ProductCanBuy(p_OpenStuNo VARCHAR2, p_ProductId NUMBER, p_Result OUT NUMBER) AS
    BEGIN
        can_buy(p_OpenStuNo, p_ProductId, 0, p_Result);
    END;

    -- the state of the drop of a bought course: its application's audit, or none
    PROCEDURE PR_EC_GetWithdrawauditStatus(p_OpenStuNo VARCHAR2, p_UpbuildCourseID VARCHAR2,
        p_PurchaseOrderDetailID VARCHAR2, p_Result OUT VARCHAR2) AS
    BEGIN
        SELECT MAX(DECODE(a.AuditStatus, '0', '待审核', '1', '审核通过', '2', '审核未通过')) INTO p_Result
        FROM ec_DropCourseApply a JOIN ec_Product_Course pc ON pc.ProductID = a.ProductID
        WHERE a.OpenStuNo = p_OpenStuNo AND pc.UpbuildCourseID = p_UpbuildCourseID
          AND a.PurchaseOrderDetailID = p_PurchaseOrderDetailID
          AND a.ApplyID = (SELECT MAX(ApplyID) FROM ec_DropCourseApply WHERE PurchaseOrderDetailID = a.PurchaseOrderDetailID);
        p_Result := NVL(p_Result, '未申请');
    END;

    -- the products of his paid orders of the time (and code) that he may drop (SelectType '1'),
    -- or those whose drop he applied for (any other), with its state
    PROCEDURE PR_EC_DropCourseList(p_OpenStuNo VARCHAR2, p_Begin DATE, p_End DATE, p_PurchaseOrderCode VARCHAR2,
        p_SelectType VARCHAR2) AS
    BEGIN
        SELECT a.PurchaseOrderID, a.PurchaseOrderCode, a.CreateDate, d.PurchaseOrderDetailID, d.ProductID, p.ProductName,
               d.Price, r.ApplyID, r.ApplyInfo, r.ApplyDate, r.AuditStatus,
               DECODE(r.AuditStatus, '0', '待审核', '1', '审核通过', '2', '审核未通过', '未申请') AuditStatusName
        FROM EC_PurchaseOrder a
        JOIN EC_PurchaseOrderDetail d ON d.PurchaseOrderID = a.PurchaseOrderID
        JOIN ec_Product p ON p.ProductID = d.ProductID
        LEFT JOIN ec_DropCourseApply r ON r.PurchaseOrderDetailID = d.PurchaseOrderDetailID
             AND r.ApplyID = (SELECT MAX(ApplyID) FROM ec_DropCourseApply WHERE PurchaseOrderDetailID = d.PurchaseOrderDetailID)
        WHERE a.OpenStuNo = p_OpenStuNo AND a.Status = 2
          AND (p_Begin IS NULL OR a.CreateDate >= p_Begin) AND (p_End IS NULL OR a.CreateDate <= p_End)
          AND (p_PurchaseOrderCode IS NULL OR a.PurchaseOrderCode LIKE '%' || p_PurchaseOrderCode || '%')
          AND ((NVL(p_SelectType, '1') = '1' AND (r.ApplyID IS NULL OR r.AuditStatus = '2'))
               OR (NVL(p_SelectType, '1') <> '1' AND r.ApplyID IS NOT NULL))
        ORDER BY a.CreateDate DESC;
    END;

    -- a product of one of his paid orders: its courses, their study times, its price and its
    -- latest drop (SelectType '2': that application alone)
    PROCEDURE PR_EC_GetDropCourseInfo(p_OpenStuNo VARCHAR2, p_PurchaseOrderID VARCHAR2, p_ProductID VARCHAR2,
        p_SelectType VARCHAR2) AS
    BEGIN
        SELECT a.PurchaseOrderID, a.PurchaseOrderCode, a.CreateDate, d.PurchaseOrderDetailID, d.ProductID, p.ProductName,
               d.Price, pc.UpbuildCourseID, u.Name UpbuildCourseName, s.StartStudyTime, s.EndStudyTime, r.ApplyID,
               r.ApplyInfo, r.ApplyDate, r.AuditStatus, r.AuditInfo
        FROM EC_PurchaseOrder a
        JOIN EC_PurchaseOrderDetail d ON d.PurchaseOrderID = a.PurchaseOrderID
        JOIN ec_Product p ON p.ProductID = d.ProductID
        JOIN ec_Product_Course pc ON pc.ProductID = p.ProductID
        LEFT JOIN jw_UpbuildCourse u ON u.UpbuildCourseID = pc.UpbuildCourseID
        LEFT JOIN ec_Product_Study_Course s ON s.PurchaseOrderDetailID = d.PurchaseOrderDetailID AND s.UpbuildCourseID = pc.UpbuildCourseID
        LEFT JOIN ec_DropCourseApply r ON r.PurchaseOrderDetailID = d.PurchaseOrderDetailID
             AND r.ApplyID = (SELECT MAX(ApplyID) FROM ec_DropCourseApply WHERE PurchaseOrderDetailID = d.PurchaseOrderDetailID)
        WHERE a.OpenStuNo = p_OpenStuNo AND a.PurchaseOrderID = p_PurchaseOrderID AND d.ProductID = p_ProductID
          AND a.Status = 2 AND (p_SelectType IS NULL OR p_SelectType <> '2' OR r.ApplyID IS NOT NULL);
    END;

    -- he applies to drop a product of his paid order, unless an application of it waits or passed
    PROCEDURE PR_EC_ApplyDropCourse(p_OpenStuNo VARCHAR2, p_PurchaseOrderID VARCHAR2, p_ProductID VARCHAR2,
        p_ApplyInfo VARCHAR2, p_Message OUT VARCHAR2) AS
        v_DetailID NUMBER;
        v_Count NUMBER;
    BEGIN
        SELECT MAX(d.PurchaseOrderDetailID) INTO v_DetailID
        FROM EC_PurchaseOrder a JOIN EC_PurchaseOrderDetail d ON d.PurchaseOrderID = a.PurchaseOrderID
        WHERE a.OpenStuNo = p_OpenStuNo AND a.PurchaseOrderID = p_PurchaseOrderID AND d.ProductID = p_ProductID AND a.Status = 2;
        SELECT COUNT(*) INTO v_Count FROM ec_DropCourseApply WHERE PurchaseOrderDetailID = v_DetailID AND AuditStatus IN ('0', '1');
        IF v_DetailID IS NULL THEN
            p_Message := '没有找到已支付的订单商品';
        ELSIF v_Count > 0 THEN
            p_Message := '已申请退课';
        ELSE
            INSERT INTO ec_DropCourseApply (ApplyID, OpenStuNo, PurchaseOrderID, PurchaseOrderDetailID, ProductID, ApplyInfo)
            VALUES (ec_DropCourseApply_S.NEXTVAL, p_OpenStuNo, p_PurchaseOrderID, v_DetailID, p_ProductID, p_ApplyInfo);
            p_Message := '退课申请已提交';
        END IF;
    END;

    -- whether the card number already studies the product's course as a course of his record
    -- (IsReading) and whether he ordered it already, unpaid in its time or paid and still valid
    -- (IsOrdered): '1' or '0'
    PROCEDURE PR_EC_CheckProduct(p_ProductId NUMBER, p_OpenStuNo VARCHAR2, p_IsReading OUT CHAR, p_IsOrdered OUT CHAR) AS
        v_Count NUMBER;
    BEGIN
        SELECT COUNT(*) INTO v_Count FROM jw_Student_Course c
        JOIN Student s ON s.StudentCode = c.StudentCode
        JOIN ec_Product_Course pc ON pc.UpbuildCourseID = c.UpbuildCourseID
        WHERE s.OpenStuNo = p_OpenStuNo AND pc.ProductID = p_ProductId AND c.CourseStat IN ('01', '02');
        p_IsReading := CASE WHEN v_Count > 0 THEN '1' ELSE '0' END;
        SELECT COUNT(*) INTO v_Count FROM EC_PurchaseOrder a JOIN EC_PurchaseOrderDetail d ON d.PurchaseOrderID = a.PurchaseOrderID
        WHERE a.OpenStuNo = p_OpenStuNo AND d.ProductID = p_ProductId
          AND ((a.Status = 1 AND a.LastDate > SYSDATE)
               OR (a.Status = 2 AND EXISTS (SELECT 1 FROM ec_Product_Study_Course s WHERE s.PurchaseOrderDetailID = d.PurchaseOrderDetailID
                                             AND (s.EndStudyTime IS NULL OR s.EndStudyTime > SYSDATE))));
        p_IsOrdered := CASE WHEN v_Count > 0 THEN '1' ELSE '0' END;
    END;

    -- the product's price and points of the way and kind of price, and its market price (none
    -- when there is no such product)
    PROCEDURE PR_EC_GetProductPrice(p_ProductId NUMBER, p_PriceWayCode VARCHAR2, p_ProductPriceTypeCode VARCHAR2,
        p_Price OUT NUMBER, p_OpenPoint OUT NUMBER, p_MarketPrice OUT NUMBER) AS
    BEGIN
        SELECT MAX(Price), MAX(OpenPoint) INTO p_Price, p_OpenPoint FROM ec_Product_Price
        WHERE ProductID = p_ProductId AND PriceWayCode = NVL(p_PriceWayCode, '01')
          AND ProductPriceTypeCode = NVL(p_ProductPriceTypeCode, '01');
        SELECT MAX(NVL(MarketPrice, 0)) INTO p_MarketPrice FROM ec_Product WHERE ProductID = p_ProductId;
    END;
END;
//
DELIMITER ;
