using System;
using SYS.Bll;
using SYS.Bll.SysBase;
using SYS.Model;
using SYS.Model.SysPubvar;

// Logs in as the seeded admin, prints its name and menus, and one field layout.
Blllogin login = new Blllogin("MYSQL");
SessionInfo session = login.GetUserByUserID("admin");
Console.WriteLine("User: " + session.User.UserID + " " + session.User.UserName);
foreach (MFuntionMenu menu in login.GetSysuserMenuLimits_Page(session.User.UserID, session.User.RuleID))
    Console.WriteLine("  menu " + menu.MenuID + " " + menu.MenuName);
Console.WriteLine("Layout sp_sysuserShowField: " + new bllSysuserFiledLimits().GetSysUserFiledListJson("sp_sysuserShowField", "admin"));
