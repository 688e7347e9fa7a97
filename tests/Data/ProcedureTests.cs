/*
 * Checks each procedure class against its own fresh copy of the database, by running the procedure
 * inside Db.Run. Db.Exec fails the test on a procedure error and returns the single result row, in
 * which "Function" is 1 after an insert and 2 after an update, and "Code" is the key written. Each
 * test then reads the tables back with Db.Table or Db.Scalar, to confirm what was stored and how
 * the tblSeed counters moved. Failure cases call Execute directly and expect oEx to be set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TorveDex;
using TorveDex.Procedures;
using Xunit;

namespace Tests
{
    /// <summary>Each procedure class against a fresh database made from the schema.</summary>
    public class ProcedureTests
    {
        [Fact]
        public void GetSeedValue_HandsOutTheNextValueAndAdvancesByTheStep()
        {
            Db.Run(() =>
            {
                // Seeds the 'per' counter so that its handed-out values are easy to trace: 10,
                // then 15, and then the stored next value becomes 20.
                Db.Table("update tblSeed set sed_NextValue=10, sed_Step=5 where sed_TableCode='per'");
                usp_GetSeedValue oSeed = new usp_GetSeedValue() { TableCode = "per" };
                Assert.Equal(10L, Db.Exec(oSeed)["Code"]);
                Assert.Equal(10L, oSeed.SeedValue);
                // Running the same object again draws the next value, 10 + 5 = 15.
                Db.Exec(oSeed);
                Assert.Equal(15L, oSeed.SeedValue);
                Assert.Equal(20L, Db.Scalar("select sed_NextValue from tblSeed where sed_TableCode='per'"));

                // A table code with no tblSeed row must end with an error in oEx, not a result.
                usp_GetSeedValue oUnknown = new usp_GetSeedValue() { TableCode = "xyz" };
                oUnknown.Execute();
                Assert.NotNull(oUnknown.oEx);
            });
        }

        [Fact]
        public void BlackListSet_InsertsWithASeedIdThenUpdates()
        {
            Db.Run(() =>
            {
                // With iblk_ID left unset, the procedure inserts and draws the id from the 'blk'
                // seed; the fresh database gives 1.
                usp_blackListSet oSet = new usp_blackListSet() { sblk_PlateNumber = "ABC123", sblk_Name = "Owner", dblk_BanDate = new DateTime(2024, 3, 2, 10, 0, 0) };
                DataRow oRow = Db.Exec(oSet);
                Assert.Equal(1, oRow["Function"]);
                Assert.Equal(1L, oRow["Code"]);
                Assert.Equal("blk_ID", oRow["ID_Name"]);

                // Setting the id to the inserted row switches the same object to update mode.
                oSet.iblk_ID = 1;
                oSet.sblk_Name = "Other";
                Assert.Equal(2, Db.Exec(oSet)["Function"]);
                DataTable dt = Db.Table("select * from tblBlackList");
                Assert.Single(dt.Rows);
                Assert.Equal("Other", dt.Rows[0]["blk_Name"]);
                // The ban date was not changed, so the update keeps the stored value.
                Assert.Equal(new DateTime(2024, 3, 2, 10, 0, 0), dt.Rows[0]["blk_BanDate"]);
                // The seed moved from 1 to 2 only on the insert; the update drew no new value.
                Assert.Equal(2L, Db.Scalar("select sed_NextValue from tblSeed where sed_TableCode='blk'"));
            });
        }

        [Fact]
        public void BlackListDelete_DeletesTheRowAndAnUnknownIdFails()
        {
            Db.Run(() =>
            {
                // The row is inserted directly with id 5, so the procedure's Code is checked
                // against that id.
                Db.Table("insert into tblBlackList (blk_ID, blk_PlateNumber) values (5, 'XYZ')");
                usp_blackListDelete oDelete = new usp_blackListDelete() { iblk_ID = 5 };
                Assert.Equal(5L, Db.Exec(oDelete)["Code"]);
                Assert.Equal(0, Db.Scalar("select count(*) from tblBlackList"));

                // Deleting the same id a second time finds no row and must set oEx.
                oDelete.Execute();
                Assert.NotNull(oDelete.oEx);
            });
        }

        [Fact]
        public void EventSet_InsertGetsTheIdentityAndUpdateKeepsIt()
        {
            Db.Run(() =>
            {
                // An insert with no ievn_ID; the key comes from the table itself and is returned
                // as Code.
                usp_eventSet oSet = new usp_eventSet() { sevn_TypeCode = "3", ispt_ID = 4, devn_Date = DateTime.Now, devn_OpeningDate = new DateTime(2024, 3, 2, 8, 0, 0), sevn_FrontPlate = "ABC123", ievn_APBstate = -1 };
                DataRow oRow = Db.Exec(oSet);
                Assert.Equal(1, oRow["Function"]);
                long lId = (long)oRow["Code"];
                Assert.Equal(lId, Db.Scalar("select max(evn_ID) from tblEvent"));

                // Passing the returned id makes the next Execute an update of that row, with no
                // new row added.
                oSet.ievn_ID = lId;
                oSet.sevn_Note = "checked";
                oRow = Db.Exec(oSet);
                Assert.Equal(2, oRow["Function"]);
                Assert.Equal(lId, oRow["Code"]);
                DataTable dt = Db.Table("select * from tblEvent");
                Assert.Single(dt.Rows);
                Assert.Equal("checked", dt.Rows[0]["evn_Note"]);
                // The -1 from the insert survives the update, which only changed the note.
                Assert.Equal(-1, dt.Rows[0]["evn_APBState"]);
                Assert.Equal(4L, dt.Rows[0]["spt_ID"]);
            });
        }

        [Fact]
        public void EventCurrentSet_InsertsUnderTheGivenIdThenUpdates()
        {
            Db.Run(() =>
            {
                // Here the caller chooses the key (7) and sets insert or update through
                // bIsInsertMode, unlike the seed-based procedures.
                usp_eventCurrentSet oSet = new usp_eventCurrentSet() { bIsInsertMode = true, ievn_ID = 7, sevc_TypeCode = "3", ispt_ID = 1, devc_Date = DateTime.Now, sevc_FrontPlate = "ABC123" };
                Assert.Equal(7L, Db.Exec(oSet)["Code"]);
                oSet.bIsInsertMode = false;
                oSet.sevc_FrontPlate = "ABC124";
                Assert.Equal(2, Db.Exec(oSet)["Function"]);
                Assert.Equal("ABC124", Db.Scalar("select evc_FrontPlate from tblEventCurrent where evn_ID=7"));
            });
        }

        [Fact]
        public void EventOverviewPictureSet_RecordsOneRowPerEventAndCamera()
        {
            Db.Run(() =>
            {
                // Code echoes the event id.
                usp_eventOverviewPictureSet oSet = new usp_eventOverviewPictureSet() { ievn_ID = 3, ispt_ID = 2 };
                Assert.Equal(3L, Db.Exec(oSet)["Code"]);
                // A second run with the same event and camera still leaves one row for the event,
                // as the Single assertion checks.
                Db.Exec(oSet);
                DataTable dt = Db.Table("select spt_ID from tblEventOverviewPicture where evn_ID = 3");
                Assert.Single(dt.Rows);
                Assert.Equal(2L, dt.Rows[0]["spt_ID"]);
            });
        }

        [Fact]
        public void EventTypeSet_InsertsPerLanguageThenRenames()
        {
            Db.Run(() =>
            {
                // Code is the type code string "11". Rows are keyed by type code and language
                // code, so the second run on the same pair renames the row.
                usp_eventTypeSet oSet = new usp_eventTypeSet() { sevn_TypeCode = "11", slng_Code = "ENG", sevn_Type = "New" };
                Assert.Equal("11", Db.Exec(oSet)["Code"]);
                oSet.sevn_Type = "Renamed";
                Assert.Equal(2, Db.Exec(oSet)["Function"]);
                Assert.Equal("Renamed", Db.Scalar("select evn_Type from tblEventType where evn_TypeCode='11' and lng_Code='ENG'"));
            });
        }

        [Fact]
        public void LanguageSet_InsertsThenRenames()
        {
            Db.Run(() =>
            {
                // The language code is the key, so a second run with the same code updates the
                // name.
                usp_languageSet oSet = new usp_languageSet() { slng_Code = "HUN", slng_Name = "Magyar" };
                Assert.Equal(1, Db.Exec(oSet)["Function"]);
                oSet.slng_Name = "Hungarian";
                Assert.Equal(2, Db.Exec(oSet)["Function"]);
                Assert.Equal("Hungarian", Db.Scalar("select lng_Name from tblLanguage where lng_Code='HUN'"));
            });
        }

        [Fact]
        public void LangValueSet_InsertsThenUpdatesTheSameFormComponentAndLanguage()
        {
            Db.Run(() =>
            {
                // A value is keyed by language, form and component; the second run changes the
                // value, and the query then finds exactly one row.
                usp_langValueSet oSet = new usp_langValueSet() { slng_Code = "ENG", slvl_Form = "frm2Config", slvl_Component = "btnSave", slvl_Value = "Save" };
                Assert.Equal(1, Db.Exec(oSet)["Function"]);
                oSet.slvl_Value = "Store";
                Assert.Equal(2, Db.Exec(oSet)["Function"]);
                DataTable dt = Db.Table("select lvl_Value from tblLangValue where lng_Code='ENG' and lvl_Form='frm2Config'");
                Assert.Single(dt.Rows);
                Assert.Equal("Store", dt.Rows[0][0]);
            });
        }

        [Fact]
        public void ParkingSet_InStartsAStayAndOutClosesItWithFeeAndMinutes()
        {
            Db.Run(() =>
            {
                DateTime dIn = new DateTime(2024, 3, 2, 8, 0, 0);
                // Direction 1 opens a stay, and its key comes back as Code.
                usp_parkingSet oIn = new usp_parkingSet() { iDirection = 1, sprk_PlateNumber = "ABC123", iprk_EventID = 1, dprk_EventTime = dIn, iprk_LeadOutState = -1 };
                long lId = (long)Db.Exec(oIn)["Code"];

                // Direction 0 with iprk_ID -1 closes an open stay found by plate. The lower-case
                // "abc123" still matches the "ABC123" stay, and the same key is returned.
                usp_parkingSet oOut = new usp_parkingSet() { iDirection = 0, sprk_PlateNumber = "abc123", iprk_ID = -1, iprk_EventID = 2, dprk_EventTime = dIn.AddMinutes(90), iprk_ParkingFee = 300, iprk_LeadOutState = -1 };
                Assert.Equal(lId, Db.Exec(oOut)["Code"]);
                DataRow oRow = Db.Table("select * from tblParking").Rows[0];
                // 08:00 in and 09:30 out give 90 minutes; the fee of 300 is stored as passed, not
                // computed.
                Assert.Equal(90, oRow["prk_TimeSpentIn"]);
                Assert.Equal(300, oRow["prk_ParkingFee"]);
                Assert.Equal(2L, oRow["prk_EventOUT"]);
                // After the close, no stay for any plate is left without an out time.
                Assert.Equal(0, Db.Scalar("select count(*) from tblParking where prk_TimeOUT IS NULL"));
            });
        }

        [Fact]
        public void PermissionSet_InsertsWithCalendarThenReplacesTheCalendar()
        {
            Db.Run(() =>
            {
                usp_permissionSet oSet = new usp_permissionSet()
                {
                    sper_Plate = "ABC123", iper_Status = 1, iper_Type = 1, iusr_ID = 1,
                    dper_From = new DateTime(2024, 1, 1), dper_To = new DateTime(2024, 12, 31),
                    lstCalendarItems = new List<CPermissionCalendarItem>()
                    {
                        new CPermissionCalendarItem(DayOfWeek.Monday, 8, 0, 17, 30),
                        new CPermissionCalendarItem(DayOfWeek.Friday, 8, 0, 12, 0)
                    }
                };
                // An insert writes the permission and one tblPermissionCalendar row per item, so
                // the two items give 2 rows.
                DataRow oRow = Db.Exec(oSet);
                Assert.Equal(1, oRow["Function"]);
                Assert.Equal(1L, oRow["Code"]);
                Assert.Equal(2, Db.Scalar("select count(*) from tblPermissionCalendar where per_ID=1"));

                oSet.iper_ID = 1;
                oSet.sper_Owner = "Owner";
                // The update gets a one-item calendar, and the old items must go.
                oSet.lstCalendarItems = new List<CPermissionCalendarItem>() { new CPermissionCalendarItem(DayOfWeek.Sunday, 9, 15, 10, 45) };
                Assert.Equal(2, Db.Exec(oSet)["Function"]);
                DataRow oCal = Db.Table("select * from tblPermissionCalendar where per_ID=1").Rows[0];
                // DayOfWeek.Sunday is stored as byte 0 and 10:45 as ToMinute 45. The whole table
                // holds one row afterwards, so the update replaced the calendar rather than adding
                // to it.
                Assert.Equal((byte)0, oCal["pec_DayOfWeek"]);
                Assert.Equal((byte)45, oCal["pec_ToMinute"]);
                Assert.Equal(1, Db.Scalar("select count(*) from tblPermissionCalendar"));
                Assert.Equal("Owner", Db.Scalar("select per_Owner from tblPermission where per_ID=1"));
            });
        }

        [Fact]
        public void PermissionSet_AFailedUpdateRollsBackTheSeedsItDrewInNestedScopes()
        {
            Db.Run(() =>
            {
                // iper_ID 99 names no permission, so the update fails after the calendar work has
                // begun.
                usp_permissionSet oSet = new usp_permissionSet()
                {
                    iper_ID = 99, sper_Plate = "ABC123", dper_From = DateTime.Today, dper_To = DateTime.Today,
                    lstCalendarItems = new List<CPermissionCalendarItem>() { new CPermissionCalendarItem(DayOfWeek.Monday, 8, 0, 9, 0) }
                };
                oSet.Execute();
                Assert.NotNull(oSet.oEx);
                // The 'pec' seed is still 1 and no calendar row is left, so the failure undid both
                // the drawn seed values and any inserts.
                Assert.Equal(1L, Db.Scalar("select sed_NextValue from tblSeed where sed_TableCode='pec'"));
                Assert.Equal(0, Db.Scalar("select count(*) from tblPermissionCalendar"));
            });
        }

        [Fact]
        public void SystemParameterSet_InsertsThenUpdates()
        {
            Db.Run(() =>
            {
                usp_systemParameterSet oSet = new usp_systemParameterSet() { sstp_Key = "PCUR", sstp_Name = "ParkingCurrency", sstp_Value = "EUR", istp_UserEditable = 1 };
                // Code is the parameter key itself.
                Assert.Equal("PCUR", Db.Exec(oSet)["Code"]);
                oSet.sstp_Value = "HUF";
                Assert.Equal(2, Db.Exec(oSet)["Function"]);
                DataRow oRow = Db.Table("select * from tblSystemParameter").Rows[0];
                Assert.Equal("HUF", oRow["stp_Value"]);
                // The 1 passed as istp_UserEditable is read back as boolean true.
                Assert.Equal(true, oRow["stp_UserEditable"]);
            });
        }

        [Fact]
        public void UserSet_InsertsWithASeedIdThenDeletesByStatus()
        {
            Db.Run(() =>
            {
                // No id is given, so the procedure inserts with the next 'usr' seed value, which
                // is 2 in the built database.
                usp_userSet oSet = new usp_userSet() { susr_Login = "op", susr_Name = "Operator", susr_PasswordHash = "x", iusr_Right = 1, iusr_Status = 1 };
                DataRow oRow = Db.Exec(oSet);
                Assert.Equal(1, oRow["Function"]);
                Assert.Equal(2L, oRow["Code"]);

                // The same id with status 2 updates that user. Afterwards only one user has status
                // 1, the one already in the built database.
                oSet.iusr_ID = 2;
                oSet.iusr_Status = 2;
                Assert.Equal(2L, Db.Exec(oSet)["Code"]);
                Assert.Equal(1, Db.Table("select * from tblUser where usr_Status=1").Rows.Count);
                // The lookup by 'OP' finds the login stored from "op".
                Assert.Equal(2, Db.Scalar("select usr_Status from tblUser where usr_Login='OP'"));
            });
        }
    }
}
