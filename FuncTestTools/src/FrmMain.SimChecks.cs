/*
 * Runs the individual checks of a one-key functional test and records what each one reads. Each
 * check takes a ref message, queries the device or host through `service`, the SSH helper or a
 * shell command, and logs its progress with AddToList. Most checks keep the reading in a member
 * field and also in the shared `data` dictionary, and they return pass or fail. The SIM checks
 * share an order: read the ICCID with CheckESIM, strip the spaces, record it, then run the
 * optional pattern, length, database-existence and number-range tests. CheckUSB and CloseSSHOK
 * block the calling thread with one-second sleeps while they poll or retry.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing;
using System.Management;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Notion.ProductionTools;
using Notion.ProductionTools.Components;
using Notion.ProductionTools.Service;
using NLog;
using MsgType = Notion.ProductionTools.AllEnum.MsgType;
using SelectCondition = Notion.ProductionTools.AllEnum.SelectCondition;
using SimCardType = Notion.ProductionTools.AllEnum.SimCardType;
using ProductionModeType = Notion.ProductionTools.AllEnum.ProductionModeType;

namespace FuncTestTools
{
    public partial class FrmMain : Form
    {
        bool CheckMMI(ref string msg)
        {
            // The field is cleared before the read, so if the service leaves it untouched the
            // stored and logged MMI is empty and not the previous unit's value.
            m_mmi = "";
            AddToList("read mmi result.",  MsgType.MSG_PROMPT);
            bool ret = service.ReadMMI(ref m_mmi,  ref msg);
            // The result is stored and logged even when the read fails; only after that is the
            // failure message logged and false returned.
            data["MMI"] = m_mmi;
            AddToList("MMI Result:" + m_mmi,MsgType.MSG_PROMPT);
            if (!ret)
            {
                AddToList(msg,MsgType.MSG_FAIL);
                return false;
            }
            return true;
        }

        bool Cal_WIFIPower(ref string msg)
        {
            // The field is seeded with "PASS" and passed by ref, and whatever the service leaves
            // in it is logged and stored. The log colour follows the service's bool return, not
            // the text of this string.
            m_WIFIPower = "PASS";

            bool ret = service.Cal_WIFIPower(ref m_WIFIPower, ref msg);
            MsgType msgType = MsgType.MSG_FAIL;
            if (ret)
            {
                msgType = MsgType.MSG_PASS;
            }
            AddToList(string.Format("改善WIFI传导速率:{0}", m_WIFIPower), msgType);
            data["WIFIPower"] = m_WIFIPower;
            return ret;
        }

        bool Check_ESIM_PS09(ref string msg)
        {
            // Unlike Check_ESIM, this variant has no length check and no range fallback. After the
            // read it only runs the optional database-existence lookup, which is gated by
            // checkESIM.
            m_esim = "";
            AddToList("start test esim switch and read iccid.", MsgType.MSG_PROMPT);
            if (!service.CheckESIM(ref m_esim, SimCardType.ESIM, ref msg)) { AddToList(msg, MsgType.MSG_FAIL); return false; }
            // Spaces are removed before storing and lookup, so a reading such as "8986 0012 ..."
            // is kept and searched as one unbroken digit string.
            m_esim = m_esim.Replace(" ", "");
            data["ESIM"] = m_esim;
            if (Global.appConfig.checkESIM == "YES")
            {
                Dictionary<string, string> dataCheck = new Dictionary<string, string>();
                // The outcome is judged only by whether any row came back; the bool that ReadDB
                // returns is not used. The trailing numeric argument differs per SIM slot (3 here,
                // 4 and 5 in the eSIM2 and eSIM3 checks) and is passed through as given.
                MDBHelper.ReadDB(m_esim, "", Global.workPath + Global.appConfig.DbNameForRead, Global.appConfig.TableNameForRead, ref dataCheck, ref msg, SelectCondition.INVALID, 3);
                if (dataCheck.Count < 1)
                {
                    AddToList("ESIMICCID号不存在于数据库", MsgType.MSG_FAIL);
                    return false;
                }
            }
            AddToList("ESIM:" + m_esim, MsgType.MSG_PROMPT);
            return true;
        }

        bool Check_ESIM2_PS09(ref string msg)
        {
            m_esim2 = "";
            AddToList("start test esim2 switch and read iccid.", MsgType.MSG_PROMPT);
            if (!service.CheckESIM(ref m_esim2, SimCardType.ESIM2, ref msg)) { AddToList(msg, MsgType.MSG_FAIL); return false; }
            m_esim2 = m_esim2.Replace(" ", "");
            data["ESIM2"] = m_esim2;

            AddToList("ESIM2:" + m_esim2, MsgType.MSG_PROMPT);

            // The compare item is enforced only when it is configured, and it runs before the
            // database lookup. `+=` appends to whatever text the CheckESIM call left in msg, so
            // the logged failure can carry that earlier text.
            if ((!string.IsNullOrEmpty(Global.compareItem.CheckeSIM2_Hold)) && (!Global.CheckCompareItem(m_esim2, Global.compareItem.CheckeSIM2_Hold)))
            {
                msg += string.Format("esim2 check error,required:{0}", Global.compareItem.CheckeSIM2_Hold);
                AddToList(msg, MsgType.MSG_FAIL);
                return false;
            }

            // The database gate for slot 2 uses its own flag, checkESIM2, and not checkESIM.
            if (Global.appConfig.checkESIM2 == "YES")
            {
                Dictionary<string, string> dataCheck = new Dictionary<string, string>();
                MDBHelper.ReadDB(m_esim2, "", Global.workPath + Global.appConfig.DbNameForRead, Global.appConfig.TableNameForRead, ref dataCheck, ref msg, SelectCondition.INVALID, 4);
                if (dataCheck.Count < 1)
                {
                    AddToList("ESIM2ICCID号不存在于数据库", MsgType.MSG_FAIL);
                    return false;
                }
            }
            return true;
        }

        bool Check_ESIM3_PS09(ref string msg)
        {
            m_esim3 = "";
            AddToList("start test esim3 switch and read iccid.", MsgType.MSG_PROMPT);
            if (!service.CheckESIM(ref m_esim3, SimCardType.ESIM3, ref msg)) { AddToList(msg, MsgType.MSG_FAIL); return false; }
            m_esim3 = m_esim3.Replace(" ", "");
            data["ESIM3"] = m_esim3;

            AddToList("ESIM3:" + m_esim3, MsgType.MSG_PROMPT);

            // This follows the same order as the eSIM2 variant: a configured CheckeSIM3_Hold
            // pattern first, then the checkESIM3-gated database lookup.
            if ((!string.IsNullOrEmpty(Global.compareItem.CheckeSIM3_Hold)) && (!Global.CheckCompareItem(m_esim3, Global.compareItem.CheckeSIM3_Hold)))
            {
                msg += string.Format("esim3 check error,required:{0}", Global.compareItem.CheckeSIM3_Hold);
                AddToList(msg, MsgType.MSG_FAIL);
                return false;
            }

            if (Global.appConfig.checkESIM3 == "YES")
            {
                Dictionary<string, string> dataCheck = new Dictionary<string, string>();
                MDBHelper.ReadDB(m_esim3, "", Global.workPath + Global.appConfig.DbNameForRead, Global.appConfig.TableNameForRead, ref dataCheck, ref msg, SelectCondition.INVALID, 5);
                if (dataCheck.Count < 1)
                {
                    AddToList("ESIM3ICCID号不存在于数据库", MsgType.MSG_FAIL);
                    return false;
                }
            }
            return true;
        }

        bool CheckSIM_PS09(ref string msg)
        {
            // Reads the card of type WORK_SMI5 through the same CheckESIM call. Spaces are not
            // stripped here, so the ICCID is stored and compared exactly as the service returned
            // it.
            m_iccid = "";
            AddToList("start test sim switch and read iccid.", MsgType.MSG_PROMPT);
            if (!service.CheckESIM(ref m_iccid, SimCardType.WORK_SMI5, ref msg)) { AddToList(msg, MsgType.MSG_FAIL); return false; }
            data["ICCID"] = m_iccid;
            if ((!string.IsNullOrEmpty(Global.compareItem.CheckICCID)) && (!Global.CheckCompareItem(m_iccid, Global.compareItem.CheckICCID)))
            {
                // On a compare failure msg is overwritten rather than appended. The read ICCID is
                // still logged and shown in txtICCID so the operator can see the rejected value.
                msg = string.Format("ICCID check error,required:{0}", Global.compareItem.CheckICCID);
                AddToList(msg, MsgType.MSG_FAIL);
                AddToList("ICCID:" + m_iccid, MsgType.MSG_PROMPT);
                txtICCID.Text = m_iccid;
                return false;
            }
            // On success the service's own message is logged as a pass line before the ICCID is
            // shown.
            AddToList(msg, MsgType.MSG_PASS);
            AddToList("ICCID:" + m_iccid, MsgType.MSG_PROMPT);
            txtICCID.Text = m_iccid;
            // This existence lookup is gated by the eSIM1 flag checkESIM and uses the same
            // trailing argument 3 as the eSIM1 checks.
            if (Global.appConfig.checkESIM == "YES")
            {
                Dictionary<string, string> dataCheck = new Dictionary<string, string>();
                MDBHelper.ReadDB(m_iccid, "", Global.workPath + Global.appConfig.DbNameForRead, Global.appConfig.TableNameForRead, ref dataCheck, ref msg, SelectCondition.INVALID, 3);
                if (dataCheck.Count < 1)
                {
                    AddToList("ESIMICCID号不存在于数据库", MsgType.MSG_FAIL);
                    return false;
                }
            }
            return true;
        }

        //helper function to check esim
        bool Check_ESIM(ref string msg)
        {
            // The checks run in a fixed order: read, strip spaces, record and display, exact
            // length, optional database existence, then the compare item or number-range test.
            // Each failure returns at once, so later tests run only on a value that passed the
            // earlier ones.
            m_esim = "";
            AddToList("start test esim switch and read iccid.", MsgType.MSG_PROMPT);
            if (!service.CheckESIM(ref m_esim, SimCardType.ESIM, ref msg))
            {
                AddToList(msg,MsgType.MSG_FAIL);
                return false;
            }
            m_esim = m_esim.Replace(" ", "");
            data["ESIM"] = m_esim;

            AddToList("ESIM:" + m_esim, MsgType.MSG_PROMPT);
            // The value is shown on screen before any validation, so even a rejected ICCID stays
            // visible.
            txt_esim.Text = m_esim;
            // Exactly 19 characters are required when checkESIM19 is "YES"; any other value,
            // including empty, requires exactly 20. Either way the value is at least 19 characters
            // long, which the Substring(0, 19) calls below rely on.
            if (Global.appConfig.checkESIM19 == "YES")
            {
                if (m_esim.Length != 19)
                {
                    AddToList("ESIM位数不是19位", MsgType.MSG_FAIL);
                    return false;
                }
            }
            else
            {
                if (m_esim.Length != 20)
                {
                    AddToList("ESIM位数不是20位", MsgType.MSG_FAIL);
                    return false;
                }
            }

            if (Global.appConfig.checkESIM == "YES")
            {
                Dictionary<string, string> dataCheck = new Dictionary<string, string>();
                MDBHelper.ReadDB(m_esim, "", Global.workPath + Global.appConfig.DbNameForRead, Global.appConfig.TableNameForRead, ref dataCheck, ref msg, SelectCondition.INVALID, 3);
                if (dataCheck.Count < 1)
                {
                    AddToList("ESIMICCID号不存在于数据库", MsgType.MSG_FAIL);
                    return false;
                }
            }

            // Normal mode with no compare item configured passes outright. In joint mode an empty
            // compare item leaves ret false, so the range list below always decides.
            bool ret = false;  //eSIM1-ICCID 号段防呆检验
            if (!Global.jointConfig.JointTestMode)  //常规方式测试
            {
                if (!string.IsNullOrEmpty(Global.compareItem.CheckeSIM1_Hold))
                {
                    ret = Global.CheckCompareItem(m_esim, Global.compareItem.CheckeSIM1_Hold);
                }
                else //没有配置比较项目
                {
                    ret = true;
                }
            }
            else    //加强方式测试
            {
                if (!string.IsNullOrEmpty(Global.compareItem.CheckeSIM1_Hold))
                {
                    ret = Global.CheckCompareItem(m_esim, Global.compareItem.CheckeSIM1_Hold);
                }

                if (!ret)//配置文件没有比较项目、比较失败，则还有OA数据库、号段防呆再次比较
                {
                    // Each entry has the form "start:end". The first 19 characters of both bounds
                    // and of the ICCID are compared as strings, which for equal-length digit
                    // strings follows numeric order. Example: with start 8986000000000000000 and
                    // end 8986000000000000999, ICCID 89860000000000005001 is cut to
                    // 8986000000000000500, which lies inside the range and passes.
                    if (esim1List.Count != 0)  //存在eSIM1号段防呆策略
                    {
                        for (int i = 0; i < esim1List.Count; i++)
                        {
                            // Each entry must contain a ':' and both parts must be at least 19
                            // characters long. Otherwise the index or Substring call throws and
                            // the exception propagates out of this method.
                            string strICCIDStart = esim1List[i].Split(':')[0].Substring(0, 19);
                            string strICCIDEnd = esim1List[i].Split(':')[1].Substring(0, 19);
                            Global.logger.Log(LogLevel.Info, "Start：" + strICCIDStart + "；End：" + strICCIDEnd);

                            // The first matching range passes and ends the loop. Each range that
                            // misses before it has already logged a failure line, so a pass can
                            // follow several fail lines.
                            if ((string.Compare(m_esim.Substring(0, 19), strICCIDStart) >= 0) && (string.Compare(m_esim.Substring(0, 19), strICCIDEnd) <= 0))
                            {
                                ret = true;
                                msg = "eSIM1-ICCID OA数据库检验通过";
                                AddToList(msg, MsgType.MSG_PASS);
                                break;
                            }
                            else //直接判定为不符合号码规则
                            {
                                msg = "eSIM1-ICCID OA数据库检验 && 号段防呆检验 失败";
                                AddToList(msg, MsgType.MSG_FAIL);
                            }
                        }
                    }
                    else
                    {
                        // In joint mode, an empty range list together with a failed or missing
                        // compare item makes the check fail.
                        msg = "eSIM1-ICCID eSIM数据库为空.";
                        AddToList(msg, MsgType.MSG_FAIL);
                    }
                }
                else
                {
                    AddToList("eSIM1-ICCID 号段防呆检验通过", MsgType.MSG_PASS);
                }
            }
            // In normal mode no pass or fail line is logged for the compare step itself; the
            // caller sees only the returned value.
            return ret;
        }

        bool Check_ESIM2(ref string msg)
        {
            // Same flow as Check_ESIM for slot 2, using the flags checkESIM219 and checkESIM2, the
            // pattern CheckeSIM2_Hold and the range list esim2List.
            m_esim2 = "";
            AddToList("start test esim2 switch and read iccid.", MsgType.MSG_PROMPT);
            if (!service.CheckESIM(ref m_esim2, SimCardType.ESIM2, ref msg))
            {
                AddToList(msg, MsgType.MSG_FAIL);
                return false;
            }
            m_esim2 = m_esim2.Replace(" ", "");
            data["ESIM2"] = m_esim2;

            AddToList("ESIM2:" + m_esim2, MsgType.MSG_PROMPT);
            txt_esim2.Text = m_esim2;
            if (Global.appConfig.checkESIM219 == "YES")
            {
                if (m_esim2.Length != 19)
                {
                    AddToList("ESIM2位数不是19位", MsgType.MSG_FAIL);
                    return false;
                }
            }
            else
            {
                if (m_esim2.Length != 20)
                {
                    AddToList("ESIM2位数不是20位", MsgType.MSG_FAIL);
                    return false;
                }
            }


            if (Global.appConfig.checkESIM2 == "YES")
            {
                Dictionary<string, string> dataCheck = new Dictionary<string, string>();
                // Slot 2 passes 4 as the trailing argument to ReadDB.
                MDBHelper.ReadDB(m_esim2, "", Global.workPath + Global.appConfig.DbNameForRead, Global.appConfig.TableNameForRead, ref dataCheck, ref msg, SelectCondition.INVALID, 4);
                if (dataCheck.Count < 1)
                {
                    AddToList("ESIM2ICCID号不存在于数据库", MsgType.MSG_FAIL);
                    return false;
                }
            }

            // As in Check_ESIM, joint mode turns an empty compare item into a failure unless a
            // range in esim2List matches.
            bool ret = false;  //eSIM2-ICCID 号段防呆检验
            if (!Global.jointConfig.JointTestMode)  //常规方式测试
            {
                if (!string.IsNullOrEmpty(Global.compareItem.CheckeSIM2_Hold))
                {
                    ret = Global.CheckCompareItem(m_esim2, Global.compareItem.CheckeSIM2_Hold);
                }
                else //没有配置比较项目
                {
                    ret = true;
                }
            }
            else    //加强方式测试
            {
                if (!string.IsNullOrEmpty(Global.compareItem.CheckeSIM2_Hold))
                {
                    ret = Global.CheckCompareItem(m_esim2, Global.compareItem.CheckeSIM2_Hold);
                }

                if (!ret)//配置文件没有比较项目、比较失败，则还有OA数据库、号段防呆再次比较
                {
                    if (esim2List.Count != 0)  //存在eSIM2号段防呆策略
                    {
                        for (int i = 0; i < esim2List.Count; i++)
                        {
                            string strICCIDStart = esim2List[i].Split(':')[0].Substring(0, 19);
                            string strICCIDEnd = esim2List[i].Split(':')[1].Substring(0, 19);

                            // Only a match is logged here. A miss or an empty list just sets msg
                            // and returns false, leaving the reporting to the caller.
                            if ((string.Compare(m_esim2.Substring(0, 19), strICCIDStart) >= 0) && (string.Compare(m_esim2.Substring(0, 19), strICCIDEnd) <= 0))
                            {
                                ret = true;
                                msg = "eSIM2-ICCID OA数据库检验通过";
                                AddToList(msg, MsgType.MSG_PASS);
                                break;
                            }
                            else //直接判定为不符合号码规则
                            {
                                msg = "eSIM2-ICCID OA数据库检验 && 号段防呆检验 失败";
                            }
                        }
                    }
                    else
                    {
                        msg = "eSIM2-ICCID eSIM数据库为空.";
                    }
                }
                else
                {
                    AddToList("eSIM2-ICCID 号段防呆检验通过", MsgType.MSG_PASS);
                }
            }
            return ret;
        }

        bool Check_ESIM3(ref string msg)
        {
            // Same flow as Check_ESIM for slot 3, using the flags checkESIM319 and checkESIM3, the
            // pattern CheckeSIM3_Hold and the range list esim3List.
            m_esim3 = "";
            AddToList("start test esim3 switch and read iccid.", MsgType.MSG_PROMPT);
            if (!service.CheckESIM(ref m_esim3, SimCardType.ESIM3, ref msg))
            {
                AddToList(msg, MsgType.MSG_FAIL);
                return false;
            }
            m_esim3 = m_esim3.Replace(" ", "");
            data["ESIM3"] = m_esim3;

            AddToList("ESIM3:" + m_esim3, MsgType.MSG_PROMPT);
            txt_esim3.Text = m_esim3;
            if (Global.appConfig.checkESIM319 == "YES")
            {
                if (m_esim3.Length != 19)
                {
                    AddToList("ESIM3位数不是19位", MsgType.MSG_FAIL);
                    return false;
                }
            }
            else
            {
                if (m_esim3.Length != 20)
                {
                    AddToList("ESIM3位数不是20位", MsgType.MSG_FAIL);
                    return false;
                }
            }


            if (Global.appConfig.checkESIM3 == "YES")
            {
                Dictionary<string, string> dataCheck = new Dictionary<string, string>();
                // Slot 3 passes 5 as the trailing argument to ReadDB.
                MDBHelper.ReadDB(m_esim3, "", Global.workPath + Global.appConfig.DbNameForRead, Global.appConfig.TableNameForRead, ref dataCheck, ref msg, SelectCondition.INVALID, 5);
                if (dataCheck.Count < 1)
                {
                    AddToList("ESIM3ICCID号不存在于数据库", MsgType.MSG_FAIL);
                    return false;
                }
            }

            bool ret = false;  //eSIM3-ICCID 号段防呆检验
            if (!Global.jointConfig.JointTestMode)  //常规方式测试
            {
                if (!string.IsNullOrEmpty(Global.compareItem.CheckeSIM3_Hold))
                {
                    ret = Global.CheckCompareItem(m_esim3, Global.compareItem.CheckeSIM3_Hold);
                }
                else //没有配置比较项目
                {
                    ret = true;
                }
            }
            else    //加强方式测试
            {
                if (!string.IsNullOrEmpty(Global.compareItem.CheckeSIM3_Hold))
                {
                    ret = Global.CheckCompareItem(m_esim3, Global.compareItem.CheckeSIM3_Hold);
                }

                if (!ret)//配置文件没有比较项目、比较失败，则还有OA数据库、号段防呆再次比较
                {
                    if (esim3List.Count != 0)  //存在eSIM3号段防呆策略
                    {
                        for (int i = 0; i < esim3List.Count; i++)
                        {
                            string strICCIDStart = esim3List[i].Split(':')[0].Substring(0, 19);
                            string strICCIDEnd = esim3List[i].Split(':')[1].Substring(0, 19);

                            // Same 19-character string range test as the other slots; on a miss
                            // msg is set but nothing is logged.
                            if ((string.Compare(m_esim3.Substring(0, 19), strICCIDStart) >= 0) && (string.Compare(m_esim3.Substring(0, 19), strICCIDEnd) <= 0))
                            {
                                ret = true;
                                msg = "eSIM3-ICCID OA数据库检验通过";
                                AddToList(msg, MsgType.MSG_PASS);
                                break;
                            }
                            else //直接判定为不符合号码规则
                            {
                                msg = "eSIM3-ICCID OA数据库检验 && 号段防呆检验 失败";
                            }
                        }
                    }
                    else
                    {
                        msg = "eSIM3-ICCID eSIM数据库为空.";
                    }
                }
                else
                {
                    AddToList("eSIM3-ICCID 号段防呆检验通过", MsgType.MSG_PASS);
                }
            }
            return ret;
        }

        /// <summary>
        /// Runs only when check_ip_Onekey is enabled and passes otherwise.
        /// </summary>
        bool Check_ip(ref string msg)
        {
                  
            if (Global.oneKeyRead.check_ip_Onekey)
            {
                string output = "";
                string CMD = "ipconfig /all";
                // If the command fails, its output becomes the failure message.
                if (!Global.Run_cmd(CMD, ref output))
                {
                    msg = output;
                    return false;
                }
                // This is a plain substring search over the whole ipconfig output, across all
                // adapters; the gateway text may appear anywhere in it.
                if (output.IndexOf(Global.sshConfig.Gateway) != -1)
                {
                     return true;
                }
                msg = "IP gateways are inconsistent";
                return false;

            }
            return true;
        }

        bool CloseSSHOK(ref string msg)
        {
            // Up to three attempts are made. A login failure returns false at once without
            // retrying, while an exception is caught, logged as a prompt and uses up one attempt.
            int retryCount = 3;
            string status = "";  
            do
            {
                AddToList("begin to close cpe device ssh port...",  MsgType.MSG_WARNNING);
                try
                {
                    if (!SSHFunHelper.Login(ref msg))
                    {
                        AddToList("Login webui error：" + msg, MsgType.MSG_FAIL);
                        return false;
                    }
                    SSHFunHelper.CloseSSH(ref status, ref msg);
                    // The close status only sets CLOSESSH to "1" or "0" and logs the result; it
                    // does not decide the outcome.
                    if("OK".Equals(status.Trim()))
                    {
                        data["CLOSESSH"]="1";
                        AddToList(msg,  MsgType.MSG_PASS);
                    }
                    else
                    {
                        data["CLOSESSH"]="0";
                        AddToList(msg,  MsgType.MSG_FAIL);
                    }
                    // The one-second pause gives the device time between the close request and the
                    // state check.
                    System.Threading.Thread.Sleep(1000);
                    SSHFunHelper.CheckSSH(ref status, ref msg);
                    data["CHECKSSH"]=status;
                    // Only a check status of "0" after trimming ends the method with true; any
                    // other status falls through to another attempt.
                    if ("0".Equals(status.Trim()))
                    {
                        AddToList(msg,  MsgType.MSG_PASS);
                        return true;
                    }
                    AddToList(msg,  MsgType.MSG_FAIL);
                 }
                   catch (Exception ex) {
                       msg = ex.Message;
                       AddToList("CloseSSH onekey Ex："+msg,  MsgType.MSG_PROMPT);
                   }
                retryCount--;
            } while (retryCount > 0);
            return false;
        }

        bool CheckUSB(ref string msg)
        {
            //判断是否做USB测试
            if (Global.oneKeyRead.USB)
            {
                //如果是CKPU平台，则不等待
                if(Global.platformType == PlatformType.CKPU)
                {
                    // Writing into the shared appConfig leaves COMWaitTime at "0" for every later
                    // reader in this run, not just for this check.
                    Global.appConfig.COMWaitTime = "0";
                }
                //------获取单机测试USB的超时时间------
                AddToList("请连接USB开始测试USB.", MsgType.MSG_WARNNING);
                // The timeout is a count of one-second polls. If it is zero or negative the loop
                // never runs and the check fails at once.
                int iTimeLag = Global.funcTestCfg.GetKeyTestWaitTime();
                //------USB在超时时间内插入------
                tim.Visible = true;
                // Each pass tests BIsInserted once. Until the flag is set, the countdown label
                // shows the seconds left (for example 30, 29, ... 1), and Application.DoEvents
                // lets the form repaint during the sleep.
                for (int i = iTimeLag; i > 0; i--)
                {
                    if (BIsInserted)
                    {
                        AddToList("USB 通信正常", MsgType.MSG_PASS);
                        AddToList("请断开USB线, 断开后开始进行一键测试.....", MsgType.MSG_WARNNING);
                        // After detection the cable must be removed within ten one-second checks.
                        // Unplugging after three seconds returns true on the third check; still
                        // plugged after ten returns false with no further log line.
                        for (int jj = 10; jj > 0; jj--)
                        {
                            // Invoke runs the text update on the form's UI thread, so this works
                            // even if the check runs on another thread.
                            this.Invoke((EventHandler)delegate
                            {
                                txtResult.Text = "请断开USB线, 断开后开始进行一键测试.....";
                            });
                            System.Threading.Thread.Sleep(1000);
                            if (BIsInserted == false)
                            {
                                this.Invoke((EventHandler)delegate
                                {
                                    txtResult.Text = "";
                                });
                                tim.Visible = false;
                                return true;
                            }
                        }
                        tim.Visible = false;
                        return false;
                    }
                    else
                    {
                        tim.Text = i.ToString();
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                tim.Visible = false;
                AddToList("USB 通信异常,请检查后重试！", MsgType.MSG_FAIL);
                return false;
            }
            return true;
        }

        bool ConfirmUsermode(ref string msg)
        {
            // The check is skipped, and passes, unless ConfirmUsermode is exactly "YES".
            if ("YES".Equals(Global.appConfig.ConfirmUsermode))
            {
                // The single-read flag is set before ReadMode is called.
                Global.singleRead.R_Mode_Single = true;
                ProductionModeType mode = ProductionModeType.INVALID;
                // The bool that ReadMode returns is ignored. Because mode starts as INVALID, a
                // read that leaves it unset fails the check, and only Normal passes.
                service.ReadMode(ref mode, ref msg);
                AddToList(msg + mode.ToString(), MsgType.MSG_PROMPT);
                if (mode == ProductionModeType.Normal)
                {
                    return true;
                }
                else
                {
                    AddToList("模式检查失败,请切换非生产模式，执行恢复出厂操作后重试.", MsgType.MSG_FAIL);
                    return false;
                }
            }
            return true;
        }

        bool PreOnekeytestProcess(ref Dictionary<string, string> data, ref string msg)
        {
            // Shows the in-progress status and a language-specific image, then loads the unit's
            // record into `data`. The `data` parameter is a ref that hides the field of the same
            // name, so it can replace the caller's dictionary outright.
            AddToList(Global.language.funcLan.onekeytesting, MsgType.MSG_PROMPT);
            msg = Global.language.funcLan.onekeytesting;
            ShowOnekeyTestSatus(true, msg, true, true);
            if (Global.languageType == AllEnum.LanguageType.English)
            {
                pBox_onekey.Image = Resource.going_en;
            }
            else
            {
                pBox_onekey.Image = Resource.going_cn;
            }

            // For the SMT scan type no record is loaded and the method returns true.
            if (!"SMT".Equals(Global.funcTestCfg.Check_Scan_Type))
            {
                // The condition stays INVALID for any scan type other than SN or IMEI and is
                // passed to ReadDB unchanged.
                SelectCondition Condition = SelectCondition.INVALID;
                string DBFilePath = Global.workPath + Global.appConfig.DbNameForRead;
                if ("SN".Equals(Global.funcTestCfg.Check_Scan_Type))
                {
                    Condition = SelectCondition.BYSN;
                }
                else if ("IMEI".Equals(Global.funcTestCfg.Check_Scan_Type))
                {
                    Condition = SelectCondition.BYIMEI;
                    if (!ReadIMEI(ref msg))
                    {
                        return false;
                    }
                    // The device IMEI must equal the scanned value exactly; Equals is ordinal and
                    // case-sensitive.
                    if (!m_imei.Equals(m_ScanValue))
                    {
                        AddToList(Global.language.funcLan.CheckScanValueFail + "[IMEI]", MsgType.MSG_FAIL);
                        return false;
                    }
                }

                if ("YES".Equals(Global.appConfig.chkIMEIResource) || "YES".Equals(Global.appConfig.chkScanGetPCBASN)
                    || "YES".Equals(Global.appConfig.chkScanGetESIM))
                {
                    // This assigns the reference, so the caller's variable now points at the same
                    // dictionary object as dicIMEI, and later writes through either are seen by
                    // both.
                    data = dicIMEI;
                }
                else
                {
                    // Otherwise the record is looked up in the configured database by the scanned
                    // value, using the condition chosen above.
                    if (!MDBHelper.ReadDB(m_ScanValue, "", DBFilePath, Global.appConfig.TableNameForRead, ref data, ref msg, Condition, 0))
                    {
                        AddToList(msg, MsgType.MSG_FAIL);
                        return false;
                    }
                }

                // This guards both sources: dicIMEI may be null or empty, and the database lookup
                // may return no rows.
                if ((data == null) || (data.Count == 0))
                {
                    AddToList(Global.language.msgLan.ReadDBDataFail, MsgType.MSG_FAIL);
                    return false;
                }
            }
            return true;
        }
    }
}
