/*
 * Tests, against a SQL Server fixture, that user login and order lookup read back rows the tests
 * seed themselves. Each test gets an API object from the fixture, connects, then creates and fills
 * its table with one ExecuteSQL batch. It then calls the lookup through both the managed-string
 * overload and the char-pointer overload. A result code of 10 marks a hit and 1 a miss, and the
 * class is unsafe only so the fixed blocks can pin strings.
 */
using IxroLio;
using Xunit;

namespace IxroLio.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel with each other, so these tests
    /// share the database one at a time.
    /// </summary>
    [Collection("SqlServer")]
    public unsafe class UserAndOrderTests
    {
        private readonly SqlServerFixture m_Fixture;

        public UserAndOrderTests(SqlServerFixture Fixture)
        {
            m_Fixture = Fixture;
        }

        [Fact]
        public void J15_UserLoginChecksPassword()
        {
            IxroLio_API Api = m_Fixture.NewApi("J15");
            // Passing GetLastError as the assertion message puts the driver's error text in the
            // failure report.
            Assert.True(Api.Connect(), Api.GetLastError());
            // The doubled quote in 'pw''1' is SQL escaping, so the stored password is pw'1, which
            // the login below passes unescaped.
            Assert.True(Api.ExecuteSQL("CREATE TABLE [UserOption] (ID INTEGER identity(1,1) PRIMARY KEY, User_Name TEXT, User_Password TEXT, User_Group TEXT, User_Permission int);" +
                "INSERT INTO [UserOption] (User_Name, User_Password, User_Group, User_Permission) VALUES ('li', 'pw''1', 'QA', 3);"), Api.GetLastError());

            Galralix_LoginData_Dot Login = Api.UserLogin("li", "pw'1");
            Assert.Equal(10, Login.m_Code);
            Assert.Equal("QA", Login.m_User_Group);
            Assert.Equal(3, Login.m_User_Permission);

            // fixed pins both literals so the pointer overload reads stable memory; "pw" is only a
            // prefix of the stored password and must fail.
            fixed (char* pName = "li", pWrong = "pw")
            {
                Galralix_LoginData Wrong = Api.UserLogin(pName, pWrong);
                Assert.Equal(1, Wrong.m_Code);
            }
        }

        [Fact]
        public void J16_GetOrderInforByProductIdRange()
        {
            IxroLio_API Api = m_Fixture.NewApi("J16");
            Assert.True(Api.Connect(), Api.GetLastError());
            Assert.True(Api.ExecuteSQL("CREATE TABLE [OrderInfomation] (ID INTEGER identity(1,1) PRIMARY KEY, CreatedTime DateTime, ReviewID TEXT, OrderID TEXT, " +
                "ProductModel TEXT, OrderEffective TEXT, OrderTotalCount int, CompletedCount int, WarehousingCount int, ProductID_First bigint, ProductID_Last bigint, " +
                "WorkingHours real, OrderStatus TEXT, Operator TEXT, BeginDate DateTime, BeginDate_ModifyTime DateTime, BeginDate_ModifyUser TEXT, " +
                "EndDate DateTime, EndDate_ModifyTime DateTime, EndDate_ModifyUser TEXT, DeliveryDate DateTime, DeliveryDate_ModifyTime DateTime, " +
                "DeliveryDate_ModifyUser TEXT, Note TEXT, NoteFilePath TEXT, PerWorkingHours real, DeleteFlag int, " +
                "ReserveStr1 TEXT, ReserveStr2 TEXT, ReserveStr3 TEXT, ReserveStr4 TEXT, ReserveStr5 TEXT);" +
                "INSERT INTO [OrderInfomation] (CreatedTime, ReviewID, OrderID, ProductModel, OrderEffective, OrderTotalCount, CompletedCount, WarehousingCount, " +
                "ProductID_First, ProductID_Last, WorkingHours, OrderStatus, Operator, BeginDate, BeginDate_ModifyTime, BeginDate_ModifyUser, EndDate, " +
                "EndDate_ModifyTime, EndDate_ModifyUser, DeliveryDate, DeliveryDate_ModifyTime, DeliveryDate_ModifyUser, Note, NoteFilePath, PerWorkingHours, " +
                "DeleteFlag, ReserveStr1, ReserveStr2, ReserveStr3, ReserveStr4, ReserveStr5) VALUES ('2018-06-01 08:00:00', 'R1', 'GL-7', 'M-100', '1', 50, 10, 5, " +
                "1806260001, 1806260050, 2.5, 'open', 'li', '2018-06-02 00:00:00', '2018-06-02 00:00:00', 'li', '2018-06-30 00:00:00', '2018-06-30 00:00:00', 'li', " +
                "'2018-07-01 00:00:00', '2018-07-01 00:00:00', 'li', 'n', '', 0.5, 0, '', '', '', '', '');"), Api.GetLastError());

            // 1806260007 lies between ProductID_First 1806260001 and ProductID_Last 1806260050, so
            // the seeded order matches.
            Galralix_OrderInformation_Dot Order = Api.GetOrderInfor(1806260007L);
            Assert.Equal(10, Order.m_Code);
            Assert.Equal("GL-7", Order.m_OrderID);
            Assert.Equal("M-100", Order.m_ProductModel);
            Assert.Equal(50, Order.m_OrderTotalCount);

            // 1806260051 is one past ProductID_Last, so the lookup misses.
            Assert.Equal(1, Api.GetOrderInfor(1806260051L).m_Code);
            // "1806260050" equals the upper bound and must still match; "18062600x1" does not
            // parse as a number and must miss.
            fixed (char* pInside = "1806260050", pText = "18062600x1")
            {
                Assert.Equal(10, Api.GetOrderInfor(pInside).m_Code);
                Assert.Equal(1, Api.GetOrderInfor(pText).m_Code);
            }
        }
    }
}
