/*
 * Drives the main form of a tool that writes device identifiers (PCBASN, SN, IMEI, 2.4G and 5G
 * WiFi MAC, VICCID, brlan IP). It also keeps pass/fail counters, starts the form and lays out the
 * localized labels. OnekeyWrite picks a write sequence from writeType and joint-test mode. Each
 * sequence gets a lookup key, fetches one record from a network database or a local database file,
 * copies fields into the write text boxes and calls the matching Write method, stopping at the
 * first failure. Sequences share state through the form's text boxes and the data store, where
 * each one records its type under WTYPE. OnekeyWrite_Net wraps OnekeyWrite in a two-step HTTP
 * exchange with the joint-test server, and the counters persist through SystemConfig.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Notion.ProductionTools;
using Notion.ProductionTools.Components;
using Notion.ProductionTools.Config;
using Notion.ProductionTools.Languages;
using Notion.ProductionTools.upgrade;
using NLog;
using WriteNumberTools.Class;

namespace WriteNumberTools
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Shows a seconds countdown in lblTimes and clears isNeedClear before it starts.
        /// </summary>
        private void CountDownReset(int time)
        {
            // Invoke runs the body on the UI thread, and the calling thread waits until the whole
            // countdown has finished.
            this.Invoke(new EventHandler((object e, EventArgs s) =>
            {
                isNeedClear = false;
                lblTimes.Visible = true;
                // For time = 3 the label shows 3, 2, 1 over about three seconds; a time of zero or
                // less skips the loop, so the label is shown and hidden at once.
                for (int i = time; i > 0; i--)
                {
                    lblTimes.Text = i + "";
                    // Thread.Sleep blocks the UI thread, so DoEvents is what lets the new number
                    // repaint before each pause.
                    Application.DoEvents();
                    Thread.Sleep(1000);
                }
                lblTimes.Visible = false;
            }));
        }

        #region One Click Write Function

        /// <summary>
        /// write one
        /// </summary>
        /// <returns></returns>
        private bool OnekeyWrite()
        {
            // Any writeType other than ACCESS or SMT leaves success false, so the method returns
            // false and AfterOnekeyWrite is not called.
            bool success = false;
            if (writeType == WriteType.ACCESS)
            {
                success = OnekeyWrite_Access();
            }
            else if (writeType == WriteType.SMT)
            {
                // In joint-test mode the CosurFocus setting is passed on, and it picks which
                // scanned field is used as the lookup key.
                if (Global.jointConfig.JointTestMode)
                {
                    success = OnekeyWrite_SMT_Net(Global.writeNumCfg.CosurFocus);
                }
                else
                {
                    success = OnekeyWrite_SMT();
                }
            }
            // AfterOnekeyWrite runs only after a successful sequence, and its result becomes the
            // overall result.
            if (success)
            {
                success = AfterOnekeyWrite();
            }
            return success;
        }

        /// <summary>
        /// Looks up one record by a scanned SN, PCBASN or IMEI, then writes the enabled fields in
        /// this order: SN, WiFi MAC, 5G MAC, IMEI, VICCID, and a generated PCBASN. Any empty key,
        /// failed lookup, missing column or failed write returns false right away, and later fields
        /// are not written.
        /// </summary>
        private bool OnekeyWrite_SMT_Net(string type)
        {
            Global.logger.Log(LogLevel.Info, "---------------SMT_Net  begin------------------------");
            data["WTYPE"] = "SMT_Net";
            string dbFile = Global.workPath + Global.appConfig.DbNameForRead;
            String p_msg = "";
            Dictionary<String, String> data_netfile = null;
            AllEnum.SelectCondition condition = AllEnum.SelectCondition.IMEI;
            string condition_value = null;
            // Any type other than "SN" or "PCBASN", including null, falls back to IMEI as both the
            // source box and the query condition.
            if ("SN".Equals(type))
            {
                condition_value = textBox_writesn.Text.Trim();
                if (string.IsNullOrEmpty(condition_value))
                {
                    AddToList("Please scan sn first!", AllEnum.MsgType.Fail);
                    return false;
                }
                condition = AllEnum.SelectCondition.SN;
            }
            else if ("PCBASN".Equals(type))
            {
                condition_value = textBox_writepcbasn.Text.Trim();
                if (string.IsNullOrEmpty(condition_value))
                {
                    AddToList("Please scan pcbasn first!", AllEnum.MsgType.Fail);
                    return false;
                }
                condition = AllEnum.SelectCondition.PCBASN;
            }
            else
            {
                condition_value = textBox_writeimei.Text.Trim();
                if (string.IsNullOrEmpty(condition_value))
                {
                    AddToList("Please scan imei first!", AllEnum.MsgType.Fail);
                    return false;
                }
                condition = AllEnum.SelectCondition.IMEI;
            }
            // Only the exact, case-sensitive string "YES" picks the network database; any other
            // value reads the local file built from workPath plus DbNameForRead. Both paths fill
            // data_netfile and put the error text in p_msg.
            if ("YES".Equals(Global.appConfig.chkIMEIResource))
            {
                if (!NetDBHelper.ReadNetDB(Global.jointConfig.InterfaceAddress, condition_value,
            Global.jointConfig.ProjectName, Global.jointConfig.SubProjectName, Global.jointConfig.Batch, ref data_netfile, ref p_msg, condition))
                {
                    AddToList(p_msg, AllEnum.MsgType.Fail);
                    return false;
                }
            }
            else
            {
                if (!MDBHelper.ReadDB(condition_value, "", dbFile, Global.appConfig.TableNameForRead, ref data_netfile, ref p_msg, condition, 0))
                {
                    AddToList(p_msg, AllEnum.MsgType.Fail);
                    return false;
                }
            }
            // The SN comes from the record's SN column, not from the scanned box; if the column is
            // missing the method fails instead of skipping the step.
            if (Global.writeNumCfg.W_SN_after_PCBASN)
            {
                if (data_netfile != null && data_netfile.ContainsKey("SN"))
                {
                    textBox_writesn.Text = data_netfile["SN"];
                    if (!WriteSN(ref p_msg))
                    {
                        return false;
                    }
                }
                else
                {
                    AddToList("No query " + condition_value + " records   exist in the file [SN]", AllEnum.MsgType.Fail);
                    return false;
                }
            }
            if (Global.writeNumCfg.W_WIFIMAC_after_PCBASN)
            {
                // The MAC steps run only on platforms other than None, Qualcomm, Mediatek and
                // Qualcomm_30; on those four the W_WIFIMAC_after_PCBASN flag has no effect.
                if (Global.platformType != PlatformType.None && PlatformType.Qualcomm != Global.platformType &&
                    PlatformType.Mediatek != Global.platformType && Global.platformType != PlatformType.Qualcomm_30)
                {
                    if (data_netfile != null && data_netfile.ContainsKey("WIFI_MAC"))
                    {
                        textBox_writewifimac.Text = data_netfile["WIFI_MAC"];
                        if (!WriteWIFIMAC(ref p_msg))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        AddToList("No query " + condition_value + " records exist in the file [WIFI_MAC]", AllEnum.MsgType.Fail);
                        return false;
                    }
                    // A 5G_MAC column is written only in AC WiFi mode. A missing column is an
                    // error only in AC mode.
                    if (data_netfile != null && data_netfile.ContainsKey("5G_MAC"))
                    {
                        if (AllEnum.WIFIModeType.AC == Global.sshConfig.wifiMode)
                        {
                            textBox_write5gwifimac.Text = data_netfile["5G_MAC"];
                            if (!Write5GWIFIMAC(ref p_msg))
                            {
                                return false;
                            }
                        }
                    }
                    else if (AllEnum.WIFIModeType.AC == Global.sshConfig.wifiMode) // 非 AC 模式不写 5G MAC
                    {
                        AddToList("No query " + condition_value + " records exist in the file [5G_MAC]", AllEnum.MsgType.Fail);
                        return false;
                    }
                }
            }
            if (Global.writeNumCfg.SMT_W_IMEI)
            {
                if (data_netfile != null && data_netfile.ContainsKey("IMEI"))
                {
                    textBox_writeimei.Text = data_netfile["IMEI"];
                    string imeistr = textBox_writeimei.Text;
                    // A 14-character IMEI gets a check digit appended to reach 15 characters, and
                    // 15 or more are used as they are. Fewer than 14, or empty, is rejected.
                    if (string.IsNullOrEmpty(imeistr) || imeistr.Length < 14)
                    {
                        AddToList("imei length < 14", AllEnum.MsgType.Fail);
                        return false;
                    }
                    if (imeistr.Length == 14)
                    {
                        imeistr += Global.GetIMEICheckDigit(imeistr);
                    }
                    // The completed IMEI is put back in the box because WriteIMEI takes its value
                    // from there.
                    textBox_writeimei.Text = imeistr;
                    if (!WriteIMEI(ref p_msg))
                    {
                        return false;
                    }
                }
                else
                {
                    AddToList("No query " + condition_value + " records exist in the file [IMEI]", AllEnum.MsgType.Fail);
                    return false;
                }
            }
            // This step is gated by the one-key-read VCardID setting, not by a write setting, and
            // it needs a VICCID column in the record.
            if (Global.oneKeyRead.VCardID)
            {
                if (data_netfile != null && data_netfile.ContainsKey("VICCID"))
                {
                    this.txtWVCardID.Text = data_netfile["VICCID"];
                    if (!WriteVCARDID(ref p_msg))
                    {
                        return false;
                    }
                }
                else
                {
                    AddToList("No query " + condition_value + " records exist in the file [VICCID]", AllEnum.MsgType.Fail);
                    return false;
                }
            }
            if (Global.writeNumCfg.SMT_W_PCBASN)
            {
                // The format gives 18 digits: 14 for the date and time down to seconds, plus 4
                // sub-second digits. On Unisoc it is cut to 16, which keeps precision down to
                // hundredths of a second.
                string pcbasn = DateTime.Now.ToString("yyyyMMddHHmmssffff");
                if (Global.platformType == PlatformType.Unisoc && pcbasn.Length > 16)
                {
                    pcbasn = pcbasn.Substring(0, 16);
                }
                textBox_writepcbasn.Text = pcbasn;
                if (!WritePCBASN(ref p_msg))
                {
                    return false;
                }
            }

            Global.logger.Log(LogLevel.Info, "---------------SMT_Net  end------------------------");
            return true;
        }

        /// <summary>
        /// Runs OnekeyWrite between two server calls. The first call (ack 1) asks whether this
        /// PCBASN may be written. The second (ack 3) reports the values read back. Network, parsing
        /// and missing-field errors are caught and logged as a failure.
        /// </summary>
        private bool OnekeyWrite_Net()
        {
            string read_msg = "";
            String my_pcabsn = textBox_readpcbasn.Text;
            // When the read-PCBASN box is empty the device is read first, so the server request
            // always carries a PCBASN.
            if (string.IsNullOrEmpty(my_pcabsn))
            {
                if (!ReadPCBASN(ref read_msg))
                {
                    return false;
                }
                my_pcabsn = textBox_readpcbasn.Text;
            }
            AddToList("Start writing Numbers for networking tests.", AllEnum.MsgType.Pass);
            try
            {
                string url = Global.jointConfig.InterfaceAddress + JointConfig.WriteNum;
                // The request body is built by string concatenation, so every value is placed into
                // the JSON exactly as it stands.
                string postData =
                    "{\"method\":\"WriteNum\",\"ack\":1,\"params\":{\"pcbasn\":\"" + my_pcabsn + "\",\"workStation\":\"" + Global.jointConfig.WorkNumber +
                    "\",\"proName\":\"" + Global.jointConfig.ProjectName + "\",\"subProName\":\"" + Global.jointConfig.SubProjectName +
                    "\",\"batch\":\"" + Global.jointConfig.Batch + "\",\"operator\":\"" + Global.jointConfig.Operator +
                    "\",\"deviceid\":\"" + Global.jointConfig.DeviceID + "\"}}";
                Global.logger.Log(LogLevel.Info, "content_to_server:" + postData);
                HttpWebResponse hwr = Notion.ProductionTools.HttpRequestHelper.CreatePostHttpResponse(url, 0, postData, null, null);
                string responseStr = Notion.ProductionTools.HttpRequestHelper.GetResponseString(hwr);
                Global.logger.Log(LogLevel.Info, "Response:" + responseStr);
                // If a key such as ack or result is missing from the response, the indexer yields
                // null and ToString throws. The catch below turns that into a failure message.
                JObject jo = (JObject)JsonConvert.DeserializeObject(responseStr);
                string ack = jo["ack"].ToString();
                read_msg = jo["message"].ToString();
                string status = jo["status"].ToString();
                string execFlag = jo["result"]["execFlag"].ToString();
                // The server must answer ack 2, status 200 and execFlag 1; any other value means
                // the write is refused and nothing is written.
                if (ack != "2" || status != "200" || execFlag != "1")
                {
                    AddToList(read_msg, AllEnum.MsgType.Fail);
                    return false;
                }


                // If the write fails here, the method returns before the ack 3 report, so the
                // server gets no second call for this PCBASN.
                if (!OnekeyWrite())
                {
                    return false;
                }
                // The report carries whatever the read-back boxes hold after the write sequence,
                // with only the VCardID value trimmed.
                my_pcabsn = textBox_readpcbasn.Text;
                string strsn = textBox_readsn.Text;
                string imei = textBox_readimei.Text;
                string mac = textBox_readmac.Text;
                string wifi_mac = textBox_readwifimac.Text;
                string wifi_mac5g = textBox_read5gwifimac.Text;
                string vcardid = this.txtRVCardID.Text.Trim();
                // DateTime.Now.ToString() uses the current culture's format, so the datetime text
                // depends on the machine's regional settings.
                string num_time = DateTime.Now.ToString();
                postData = "{\"method\":\"WriteNum\",\"ack\":3,\"params\":{\"pcbasn\":\"" + my_pcabsn + "\",\"data\":\"1\",\"workStation\":\"" + Global.jointConfig.WorkNumber + "\",\"proName\":\"" + Global.jointConfig.ProjectName + "\",\"subProName\":\"" + Global.jointConfig.SubProjectName + "\",\"batch\":\"" + Global.jointConfig.Batch + "\"},\"writeInfo\":{\"datetime\":\"" + num_time + "\",\"mac\":\"" + mac + "\",\"wifimac\":\"" + wifi_mac + "\",\"wifimac5g\":\"" + wifi_mac5g + "\",\"imei\":\"" + imei + "\",\"sn\":\"" + strsn + "\",\"vcardid\":\"" + vcardid + "\"}}";

                Global.logger.Log(LogLevel.Info, "content_to_server:" + postData);
                hwr = Notion.ProductionTools.HttpRequestHelper.CreatePostHttpResponse(url, 0, postData, null, null);
                responseStr = Notion.ProductionTools.HttpRequestHelper.GetResponseString(hwr);
                Global.logger.Log(LogLevel.Info, "Response:" + responseStr);
                jo = (JObject)JsonConvert.DeserializeObject(responseStr);
                ack = jo["ack"].ToString();
                status = jo["status"].ToString();
                read_msg = jo["message"].ToString();
                // A successful report must come back with ack 4 and status 200.
                if (ack != "4" || status != "200")
                {
                    AddToList(read_msg, AllEnum.MsgType.Fail);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Only the exception message reaches the list; the stack trace is not logged here.
                AddToList(e.Message, AllEnum.MsgType.Fail);
                return false;
            }

            return true;

        }

        /// <summary>
        /// writenum order
        /// </summary>
        /// <returns></returns>
        private bool OnekeyWrite_SMT()
        {
            // Writes the PCBASN first, and every later field is derived from the read-PCBASN box.
            // No database lookup is made unless the VCardID step is enabled.
            Global.logger.Log(LogLevel.Info, "---------------SMT  begin------------------------");
            data["WTYPE"] = "SMT";
            string read_msg = "";
            // Every step after this one reads textBox_readpcbasn, so the PCBASN write has to come
            // first.
            if (!WritePCBASN(ref read_msg))
            {
                return false;
            }
            if (Global.writeNumCfg.W_SN_after_PCBASN)
            {
                // The SN is a copy of the PCBASN text in this mode.
                textBox_writesn.Text = textBox_readpcbasn.Text;
                if (!WriteSN(ref read_msg))
                {
                    return false;
                }
            }
            // A MAC has 12 hex digits, so the prefix is filled out with the last digits of the
            // PCBASN. For example, a 6-character prefix takes the last 6 characters of the PCBASN.
            var number_str_length_mac = 12 - Global.writeNumCfg.defaut_mac_prefix.Length;
            if (Global.writeNumCfg.W_WIFIMAC_after_PCBASN)
            {
                string tmp_pcbasn = textBox_readpcbasn.Text;
                // Substring throws if the PCBASN has fewer characters than the count needed, or if
                // the prefix is longer than 12.
                textBox_writewifimac.Text = Global.writeNumCfg.defaut_mac_prefix +
                    tmp_pcbasn.Substring(tmp_pcbasn.Length - number_str_length_mac, number_str_length_mac);
                if (!WriteWIFIMAC(ref read_msg))
                {
                    return false;
                }
            }
            if (Global.writeNumCfg.W_5GWIFIMAC_After_PCBASN)
            {
                // The 5G MAC is built by the same formula, so it ends up with the same value as
                // the 2.4G MAC.
                string tmp_pcbasn = textBox_readpcbasn.Text;
                textBox_write5gwifimac.Text = Global.writeNumCfg.defaut_mac_prefix +
                    tmp_pcbasn.Substring(tmp_pcbasn.Length - number_str_length_mac, number_str_length_mac);
                if (!Write5GWIFIMAC(ref read_msg))
                {
                    return false;
                }
            }
            // The end marker is logged before the VICCID step, so a VICCID failure shows up in the
            // log after "SMT end".
            Global.logger.Log(LogLevel.Info, "---------------SMT  end------------------------");
            if (Global.oneKeyRead.VCardID)
            {
                // The lookup key is the PCBASN stored in data, but it is queried with the SN
                // condition, so the file is searched by its SN column using the PCBASN value.
                string queryItem = data["PCBASN"];
                string dbFile = Global.workPath + Global.appConfig.DbNameForRead;
                Dictionary<String, String> allData = null;
                if (!(MDBHelper.ReadDB(queryItem, "", dbFile, Global.appConfig.TableNameForRead, ref allData, ref read_msg, AllEnum.SelectCondition.SN, 0)))
                {
                    AddToList(read_msg, AllEnum.MsgType.Fail);
                    return false;
                }
                if (allData != null && allData.ContainsKey("VICCID"))
                {
                    this.txtWVCardID.Text = allData["VICCID"];
                    if (!WriteVCARDID(ref read_msg))
                    {
                        return false;
                    }
                }
                else
                {
                    AddToList("No query SN:" + queryItem + " records exist in the file [VICCID]", AllEnum.MsgType.Fail);
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// all hand
        /// </summary>
        /// <returns></returns>
        private bool OnekeyWrite_Access()
        {
            // Has two paths. The Router path reads the PCBASN, writes the SN, and fills the MACs
            // from a database record keyed by the SN read back. Every other platform validates the
            // scanned IMEI, looks up its record, writes the enabled fields from it, and writes the
            // IMEI last.
            Global.logger.Log(LogLevel.Info, "---------------ACCESS  begin------------------------");
            data["WTYPE"] = "Access";
            String dbFile = Global.workPath + Global.appConfig.DbNameForRead;
            String p_msg = "";
            //read pcbasn from router
            if (PlatformType.Router == Global.platformType)
            {
                // Router platforms ignore the scanned IMEI entirely and start from the PCBASN read
                // from the device.
                if (!ReadPCBASN(ref p_msg))
                {
                    return false;
                }
                if (!WriteSN(ref p_msg))
                {
                    return false;
                }
                // The lookup key is the text in the read-SN box after WriteSN, not the write-SN
                // box.
                string item_sn = textBox_readsn.Text;
                Dictionary<String, String> data_read_dbsn = null;
                if (!(MDBHelper.ReadDB(item_sn, "", dbFile,
                    Global.appConfig.TableNameForRead, ref data_read_dbsn, ref p_msg, AllEnum.SelectCondition.SN, 0)))
                {
                    AddToList(p_msg, AllEnum.MsgType.Fail);
                    return false;
                }

                //5.write mac from DB
                if (Global.writeNumCfg.W_MAC_FromDB_After_W_IMEI)
                {
                    // Without a WIFI_MAC column the sequence fails here, even if the SN was
                    // already written.
                    if (data_read_dbsn != null && data_read_dbsn.ContainsKey("WIFI_MAC"))
                    {
                        textBox_writewifimac.Text = data_read_dbsn["WIFI_MAC"];
                        if (!WriteWIFIMAC(ref p_msg))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        AddToList("No query SN:" + item_sn + " records   exist in the file [WIFI_MAC]", AllEnum.MsgType.Fail);
                        return false;
                    }
                }

                // Unlike the 2.4G step, the 5G MAC here depends only on AC mode, not on
                // W_MAC_FromDB_After_W_IMEI, and a missing column fails the sequence.
                if (AllEnum.WIFIModeType.AC == Global.sshConfig.wifiMode)
                {
                    if (data_read_dbsn != null && data_read_dbsn.ContainsKey("5G_MAC"))
                    {
                        textBox_write5gwifimac.Text = data_read_dbsn["5G_MAC"];
                        if (!Write5GWIFIMAC(ref p_msg))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        AddToList("No query SN:" + item_sn + " records  exist in the file[5G_MAC]", AllEnum.MsgType.Fail);
                        return false;
                    }
                }
            }
            else
            {
                // Uses the same IMEI rule as the SMT path: under 14 characters is rejected,
                // exactly 14 gets a check digit appended, and longer values are kept as they are.
                string imeistr = textBox_writeimei.Text;
                if (string.IsNullOrEmpty(imeistr) || imeistr.Length < 14)
                {
                    AddToList("imei length < 14", AllEnum.MsgType.Fail);
                    return false;
                }
                if (imeistr.Length == 14)
                {
                    imeistr += Global.GetIMEICheckDigit(imeistr);
                }
                textBox_writeimei.Text = imeistr;
                // The optional PCBASN read happens before the lookup, so a failed read stops the
                // sequence before any write.
                if (Global.writeNumCfg.R_PCBASN_Before_W_IMEI)
                {
                    if (!ReadPCBASN(ref p_msg))
                    {
                        return false;
                    }

                }
                //query imei info
                Dictionary<String, String> data_read_dbimei = null;
                if ("YES".Equals(Global.appConfig.chkIMEIResource)) //current type write ，search_netdb by nettype
                {
                    if (!(NetDBHelper.ReadNetDB(Global.jointConfig.InterfaceAddress, imeistr,
                Global.jointConfig.ProjectName, Global.jointConfig.SubProjectName,
                Global.jointConfig.Batch, ref data_read_dbimei, ref p_msg, AllEnum.SelectCondition.IMEI)))
                    {
                        // Refocusing and selecting the IMEI box lets the operator rescan straight
                        // over a value that was not found.
                        AddToList(p_msg, AllEnum.MsgType.Fail);
                        textBox_writeimei.Focus();
                        textBox_writeimei.SelectAll();
                        return false;
                    }
                }
                else
                {
                    if (!(MDBHelper.ReadDB(imeistr, "", dbFile,
                   Global.appConfig.TableNameForRead, ref data_read_dbimei, ref p_msg, AllEnum.SelectCondition.IMEI, 0)))
                    {
                        AddToList(p_msg, AllEnum.MsgType.Fail);
                        textBox_writeimei.Focus();
                        textBox_writeimei.SelectAll();
                        return false;
                    }
                }
                // The 5G handling in this block matches the SMT_Net path: it is written only in AC
                // mode and is missing-as-error only in AC mode.
                if (Global.writeNumCfg.W_WIFIMAC_FromDB_After_W_IMEI)
                {
                    //7.write mac from DB
                    if (data_read_dbimei != null && data_read_dbimei.ContainsKey("WIFI_MAC"))
                    {
                        textBox_writewifimac.Text = data_read_dbimei["WIFI_MAC"];
                        if (!WriteWIFIMAC(ref p_msg))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        AddToList("No query IMEI:" + imeistr + " records exist in the file [WIFI_MAC]", AllEnum.MsgType.Fail);
                        return false;
                    }

                    if (data_read_dbimei != null && data_read_dbimei.ContainsKey("5G_MAC"))
                    {
                        if (AllEnum.WIFIModeType.AC == Global.sshConfig.wifiMode)
                        {
                            textBox_write5gwifimac.Text = data_read_dbimei["5G_MAC"];
                            if (!Write5GWIFIMAC(ref p_msg))
                            {
                                return false;
                            }
                        }

                    }
                    else if (AllEnum.WIFIModeType.AC == Global.sshConfig.wifiMode) // 非 AC 模式不写 5G MAC
                    {
                        AddToList("No query IMEI:" + imeistr + " records exist in the file [5G_MAC]", AllEnum.MsgType.Fail);
                        return false;
                    }
                }

                //write sn from DB
                if (Global.writeNumCfg.W_SN_FromDB_After_W_IMEI)
                {
                    if (data_read_dbimei != null && data_read_dbimei.ContainsKey("SN"))
                    {
                        textBox_writesn.Text = data_read_dbimei["SN"];
                        if (!WriteSN(ref p_msg))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        AddToList("No query IMEI:" + imeistr + " records exist in the file [SN]", AllEnum.MsgType.Fail);
                        return false;
                    }
                }
                //write brlanIP from DB
                if (Global.writeNumCfg.W_brlanIP_FromDB_After_W_IMEI)
                {
                    if (data_read_dbimei != null && data_read_dbimei.ContainsKey("PCBASN"))
                    {
                        // The brlan IP value comes from the record's PCBASN column.
                        txtBrlanIPW.Text = data_read_dbimei["PCBASN"];
                        if (!WriteBrLanIP(ref p_msg))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        AddToList("No query IMEI:" + imeistr + " records exist in the file [PCBASN]", AllEnum.MsgType.Fail);
                        return false;
                    }
                }

                if (Global.writeNumCfg.W_PCBASN_After_W_SN)
                {
                    // Builds the same timestamp PCBASN as the SMT_Net path, including the
                    // 16-character cut on Unisoc.
                    string pcbasn = DateTime.Now.ToString("yyyyMMddHHmmssffff");
                    if (Global.platformType == PlatformType.Unisoc && pcbasn.Length > 16)
                    {
                        pcbasn = pcbasn.Substring(0, 16);
                    }
                    textBox_writepcbasn.Text = pcbasn;
                    if (!WritePCBASN(ref p_msg))
                    {
                        return false;
                    }
                }
                if (Global.oneKeyRead.VCardID)
                {
                    if (data_read_dbimei != null && data_read_dbimei.ContainsKey("VICCID"))
                    {
                        this.txtWVCardID.Text = data_read_dbimei["VICCID"];
                        if (!WriteVCARDID(ref p_msg))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        AddToList("No query IMEI:" + imeistr + " records exist in the file [VICCID]", AllEnum.MsgType.Fail);
                        return false;
                    }
                }
                // The IMEI is written only after every other enabled field has been written.
                if (!WriteIMEI(ref p_msg))
                {
                    return false;
                }
            }

            Global.logger.Log(LogLevel.Info, "---------------ACCESS  end------------------------");
            return true;
        }
        #endregion

        /// <summary>
        /// Decides which scan box receives the cursor. The chosen box is cleared, gets tab index 0,
        /// and becomes the active control, while the other boxes get tab index 1.
        /// </summary>
        private void InitCursorFocused()
        {
            string focus = Global.writeNumCfg.CosurFocus;
            // With PCBASN focus in joint-test SMT mode the cursor still goes to the SN box. Any
            // value other than SN or PCBASN, including null, falls to the IMEI box.
            bool focusSN = "SN".Equals(focus)
                || ("PCBASN".Equals(focus) && Global.jointConfig.JointTestMode && writeType == WriteType.SMT);
            if (focusSN)
            {
                textBox_writesn.TabIndex = 0;
                textBox_writepcbasn.TabIndex = 1;
                textBox_writeimei.TabIndex = 1;
                textBox_writesn.Text = "";
                this.ActiveControl = textBox_writesn;
            }
            else if ("PCBASN".Equals(focus))
            {
                textBox_writesn.TabIndex = 1;
                textBox_writepcbasn.TabIndex = 0;
                textBox_writeimei.TabIndex = 1;
                textBox_writepcbasn.Text = "";
                this.ActiveControl = textBox_writepcbasn;
            }
            else
            {
                textBox_writesn.TabIndex = 1;
                textBox_writepcbasn.TabIndex = 1;
                textBox_writeimei.TabIndex = 0;
                textBox_writeimei.Text = "";
                this.ActiveControl = textBox_writeimei;
            }
            // DoEvents lets the focus and cleared text show before the caller continues.
            Application.DoEvents();
        }

        private void ShowCount()
        {
            // The counters are reloaded from stored settings, with 0 when a key is absent, and
            // then shown.
            Global.appConfig.CountFail = SystemConfig.GetConfigData("CountFail", 0);
            Global.appConfig.CountSuccess = SystemConfig.GetConfigData("CountSuccess", 0);
            ShowCountLabels();
        }

        private void SaveCount()
        {
            // Stores both counters before refreshing the labels, so the shown values match what
            // was saved.
            SystemConfig.WriteConfigData("CountFail", Global.appConfig.CountFail.ToString(), true);
            SystemConfig.WriteConfigData("CountSuccess", Global.appConfig.CountSuccess.ToString(), true);
            ShowCountLabels();
        }

        private void ShowCountLabels()
        {
            // The division uses doubles and at least 1 as the divisor, so zero runs shows 0 rather
            // than dividing by zero. For example, 45 passes and 5 fails give 45 / 50 = 0.9, which
            // the "P" format shows as 90.00 %, with the exact text following the current culture.
            double success = Convert.ToDouble(Global.appConfig.CountSuccess);
            double total = Convert.ToDouble(Global.appConfig.CountFail + Global.appConfig.CountSuccess);
            lblPASS.Text = "PASS:" + Global.appConfig.CountSuccess.ToString();
            lblFAIL.Text = "FAIL:" + Global.appConfig.CountFail.ToString();
            lblYield.Text = "Yield:" + (success / Math.Max(total, 1)).ToString("P");
        }

        public string Passwd { get; set; }

        /// <summary>
        /// Sets up the form in a fixed order: LED, expiry text, message columns, USB watcher,
        /// config, menu and language, counters, background threads, and cursor focus. An exception
        /// in any step skips all the steps after it, then gets logged and shown in the message
        /// list.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                picture_netstate.Image = Resource.redLed;
                lblindate.Text = "indate: " + Global.endDate;
                lvwMsg.View = System.Windows.Forms.View.Details;
                lvwMsg.Columns.Add("time", 100, System.Windows.Forms.HorizontalAlignment.Left);
                lvwMsg.Columns.Add("Msg", 480, System.Windows.Forms.HorizontalAlignment.Left);
                // The same handler is registered for both USB watcher events, polled at a
                // one-second interval.
                m_ezUSB.AddUSBEventWatcher(USBEventHandler, USBEventHandler, new TimeSpan(0, 0, 1));

                this.GetConfig();
                Load_Menu(Global.language);
                SetLanguage(Global.language);
                this.ShowConfig();
                this.ShowJointMode();
                this.ShowCount();
                Global.appConfig.PowerBank = SystemConfig.GetConfigData("PowerBank", "", true);
                // The COM and SSH status checks run on their own threads so the form finishes
                // loading without waiting for them.
                Thread comThread = new Thread(new ThreadStart(ShowComMode));
                comThread.Start();
                Thread sshThread = new Thread(new ThreadStart(ShowSSHMode)); //ssh open port
                sshThread.Start();
                this.InitCursorFocused();
                Upgrade.Deloldpath();
            }
            catch (Exception ex)
            {
                Global.logger.Log(LogLevel.Error, ex.StackTrace);
                AddToList(ex.Message, AllEnum.MsgType.Fail);
            }
        }

        private void SetLanguage(Language language)
        {
            language.LoadWriteNumber();
            WriteNumLan selectedLanguage = language.wnLan;
            // The title is the platform name in brackets with any "Type" text removed, then the
            // localized title, then a fixed stamp. The enum names used in this form do not contain
            // "Type", so for those the name appears unchanged.
            this.Text = "[" + Global.platformType.ToString().Replace("Type", "") + "]" + selectedLanguage.FrmText + "202506161100";
            lblserialPort.Text = selectedLanguage.lblserialPort;
            // Each label is placed right-aligned against the control it describes, at that
            // control's Left minus the label's width. It is repositioned after the text is set
            // because the translated text can change the width.
            lblserialPort.Location = new Point(pictureBox_com.Left - lblserialPort.Width, lblserialPort.Top);
            picture_netstate.Location = new Point(pictureBox_com.Left, pictureBox_com.Bottom + 5);
            lblSsh.Text = selectedLanguage.lblSSH;
            lblSsh.Location = new Point(picture_netstate.Left - lblSsh.Width, picture_netstate.Top);
            // The networking icon is centered vertically halfway between the COM icon and the
            // network LED.
            int top = (pictureBox_com.Top + picture_netstate.Top) / 2;
            pictureBox_joint.Location = new Point(lblserialPort.Left - pictureBox_joint.Width, top);
            lblnetworking.Text = selectedLanguage.lblnetworking;
            lblnetworking.Location = new Point(pictureBox_joint.Left - lblnetworking.Width, top + 2);

            button_onekeywrite.Text = selectedLanguage.OnekeyWrite;
            button_writepcbasn.Text = selectedLanguage.WritePCBASN;
            button_writeimei.Text = selectedLanguage.WriteIMEI;
            button_writemac.Text = selectedLanguage.WriteMAC;
            button_writesn.Text = selectedLanguage.WriteSN;
            button_writewifimac.Text = selectedLanguage.WriteWIFIMAC;
            button_write5gwifimac.Text = selectedLanguage.Write5GWIFIMAC;


            button_onekeyread.Text = selectedLanguage.OnekeyRead;
            button_readpcbasn.Text = selectedLanguage.ReadPCBASN;
            button_readmac.Text = selectedLanguage.ReadMAC;
            button_readimei.Text = selectedLanguage.ReadIMEI;
            button_readsn.Text = selectedLanguage.ReadSN;
            button_readwifimac.Text = selectedLanguage.ReadWIFIMAC;
            button_read5gwifimac.Text = selectedLanguage.Read5GWIFIMAC;

            lblVer.Text = selectedLanguage.CPVersion;
            lblCpVerTime.Text = selectedLanguage.CPVerTime;
            lblAPVer.Text = selectedLanguage.APVersion;
            lblVer.Location = new Point(textBox_readver.Left - lblVer.Width - 4, textBox_readver.Top + 2);
            lblCpVerTime.Location = new Point(textBox_readvertime.Left - lblCpVerTime.Width - 4, textBox_readvertime.Top + 2);
            // The AP version label lines up horizontally with the CP version box column but takes
            // its vertical position from the AP version box.
            lblAPVer.Location = new Point(textBox_readver.Left - lblAPVer.Width - 4, textBox_readapver.Top + 2);
            button_readver.Text = selectedLanguage.ReadVersion;
            button_readapver.Text = selectedLanguage.ReadAPVersion;

            button_restart.Text = selectedLanguage.btnRestart;
            button_reset.Text = selectedLanguage.btnReset;
            button_productmode.Text = selectedLanguage.btnProduction;
            button_noproductmode.Text = selectedLanguage.btnNonProduction;
            button_readmode.Text = selectedLanguage.ReadMode;

            lblWriteType.Text = selectedLanguage.lblWriteType;
            lblWriteType.Location = new Point(txtWriteType.Left - lblWriteType.Width - 4, txtWriteType.Top + 2);
            lblCheckVer.Text = selectedLanguage.lblCheckVer;
            lblCheckVer.Location = new Point(txt_checkno_cpver.Left - lblCheckVer.Width, txt_checkno_cpver.Top + 2);
            lblCheckVerTime.Text = selectedLanguage.lblCheckVerTime;
            lblCheckVerTime.Location = new Point(txtCheckCPVertime.Left - lblCheckVerTime.Width, txtCheckCPVertime.Top + 2);
            lblCheckAPVer.Text = selectedLanguage.lblCheckAPVer;
            lblCheckAPVer.Location = new Point(txtCheckApver.Left - lblCheckAPVer.Width, txtCheckApver.Top + 2);
            lblReadVer.Text = selectedLanguage.lblReadVer;
            lblReadVer.Location = new Point(txtReadCpveronekey.Left - lblReadVer.Width, txtReadCpveronekey.Top + 2);
            lblRestartAP.Text = selectedLanguage.lblRestartAP;
            lblRestartAP.Location = new Point(txtRestartAP.Left - lblRestartAP.Width, txtRestartAP.Top + 2);
            lblReadAPVer.Text = selectedLanguage.lblReadAPVer;
            lblReadAPVer.Location = new Point(txtReadApveronekey.Left - lblReadAPVer.Width, txtReadApveronekey.Top + 2);
            lblResetAP.Text = selectedLanguage.lblResetAP;
            lblResetAP.Location = new Point(txtResetAP.Left - lblResetAP.Width, txtResetAP.Top + 2);
        }
    }
}
