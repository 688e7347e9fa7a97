using System;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using TorveDex;
using Xunit;

namespace Tests
{
    /// <summary>The forms of SQL the program sends, through CDBManager.</summary>
    public class SqlFormTests
    {
        [Fact]
        public void TheProgramsSqlFormsAnswerAsOnSqlServerCompact()
        {
            Db.Run(() =>
            {
                // insert ... values, then the last id by select top(1) ... order by ... desc;
                Db.Table("insert into tblSpot (spt_Status,spt_Name,spt_Camera_Address,spt_CameraType,spt_Direction, spt_OpenTime, spt_PermissionsOn, spt_BlacklistOn,spt_Login, spt_Password, spt_TriggerHighState, spt_TriggerNO, spt_Role) "
                    + "Values (1,'Gate','127.0.0.1','Parkit', 1,5,1,0,'','',0,1,'ANPR')");
                Db.Table("insert into tblSpot (spt_Status,spt_Name,spt_Role) Values (1,'Overview','Overview')");
                DataTable dt = Db.Table("select top(1) spt_ID from tblSpot order by spt_ID desc;");
                Assert.Single(dt.Rows);
                Assert.Equal(2L, dt.Rows[0][0]);
                Db.Table("insert into relPermissionRight values(1,7)");
                Assert.Equal(7L, Db.Table("select * from relPermissionRight").Rows[0]["per_ID"]);

                // update, as the camera form sends it
                Db.Table("Update tblSpot  set spt_Status=1,spt_TriggerHighState=1 Where spt_ID=1");
                DataRow oSpot = Db.Table("Select * from tblSpot where spt_Status>0").Rows[0];
                Assert.Equal((byte)1, oSpot["spt_TriggerHighState"]);
                Assert.Equal(true, oSpot["spt_PermissionsOn"]);
                Assert.Equal(5, oSpot["spt_OpenTime"]);

                // counts are Int32, in a scalar and in a table
                Assert.Equal(2, Db.Scalar("select count(*) from tblSpot where spt_Camera_Address='127.0.0.1' or spt_Role='overview'"));
                Assert.Equal(typeof(int), Db.Table("select COUNT(spt_ID) from tblSpot").Columns[0].DataType);

                // text compares case-insensitively; LIKE too
                Assert.Single(Db.Table("select * from tblUser where usr_Login='ADMIN' and usr_Status=1").Rows);
                Db.Table("insert into tblBlackList (blk_ID, blk_PlateNumber, blk_BanDate) values (1, 'ABC123', '2024-03-02 10:00:00')");
                Assert.Single(Db.Table("select * from tblBlackList where blk_PlateNumber LIKE '%bc1%'").Rows);

                // date strings: ISO with 'T' and the program's "yyyy-MM-dd HH:mm:ss" both compare as dates
                Db.Table("insert into tblEventCurrent (evn_ID, evc_TypeCode, spt_ID, evc_OpeningDate, usr_ID, per_ID) values (1, '3', 1, '2024-03-02 10:00:00', 1, null)");
                Db.Table("insert into tblEventCurrent (evn_ID, evc_TypeCode, spt_ID, evc_OpeningDate) values (2, '4', 1, '2024-03-02 12:30:00')");
                Assert.Equal(1, Db.Scalar("select count(*) from tblEventCurrent where evc_OpeningDate < '2024-03-02T11:00:00'"));
                Assert.Equal(2, Db.Scalar("select count(*) from tblEventCurrent where '2024-03-02T09:59:59' <= evc_OpeningDate"));
                Assert.Equal(1, Db.Scalar("select count(*) from tblEventCurrent where evc_OpeningDate >= '2024-03-02 12:30:00' and evc_OpeningDate < '2024-03-02 12:30:01'"));
                Assert.Equal(2, Db.Scalar("select count(*) from tblEventCurrent where '2024-03-02' <= evc_OpeningDate and evc_OpeningDate <= '2024-03-02 12:30'"));
                Assert.Equal(new DateTime(2024, 3, 2, 10, 0, 0), Db.Scalar("select evc_OpeningDate from tblEventCurrent where evn_ID=1"));

                // TOP(10) with joins and aliases, newest first
                dt = Db.Table("Select TOP(10) e.evc_FrontPlate, e.evc_OpeningDate, t.evn_Type, e.evn_ID,e.evc_Note,p.per_CarColor,u.usr_Name,e.per_ID from tblEventCurrent e join tblEventType t on e.evc_TypeCode=t.evn_TypeCode left join tblPermission p on p.per_ID = e.per_ID left join tblUser u on u.usr_Id = e.usr_Id where e.spt_ID=1 AND t.lng_Code = 'ENG' order by e.evc_OpeningDate DESC");
                Assert.Equal(2, dt.Rows.Count);
                Assert.Equal("Move out", dt.Rows[0]["evn_Type"]);
                Assert.Equal("Administrator", dt.Rows[1]["usr_Name"]);

                // a column is named as the select list writes it
                dt = Db.Table("select prk_ID, prk_TimeOut, prk_EventIn from tblParking");
                Assert.Equal("prk_TimeOut", dt.Columns[1].ColumnName);
                Assert.Equal("prk_EventIn", dt.Columns[2].ColumnName);

                // delete
                Db.Table("delete from tblEventCurrent where evn_ID=2");
                Assert.Equal(1, Db.Scalar("select count(*) from tblEventCurrent"));

                // a bad statement gives false and its exception
                DataTable dtBad;
                Exception ex;
                Assert.False(CDBManager.ExecSQLCommandToDataTable("select * from tblNothing", out dtBad, out ex));
                Assert.Null(dtBad);
                Assert.NotNull(ex);
                object o;
                Assert.False(CDBManager.ExecSQLCommandToScalar("selec 1", out o, out ex));
                Assert.NotNull(ex);
            });
        }

        [Fact]
        public void TheSeededAdministratorIsAdminWithPasswordAdmin()
        {
            Db.Run(() =>
            {
                DataRow oUser = Db.Table("select * from tblUser where usr_Login='admin' and usr_Status=1").Rows[0];
                StringBuilder sb = new StringBuilder();
                foreach (byte b in new SHA1Managed().ComputeHash(new UnicodeEncoding().GetBytes("admin"))) sb.AppendFormat("{0:x2}", b);
                Assert.Equal(sb.ToString(), oUser["usr_PasswordHash"]);
                Assert.Equal(0, oUser["usr_Right"]);
            });
        }
    }
}
