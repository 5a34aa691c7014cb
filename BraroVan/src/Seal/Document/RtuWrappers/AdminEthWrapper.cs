/*
 * Describes a target device's Ethernet administration object and writes its configuration tags
 * from an element entry's parameters. The constructor reads the object's VER option and asserts,
 * through the base class, the flag and tag names it will use, choosing the FTP and HTTP tag layout
 * by that version. GenerateTags packs the boolean ETH.FLG parameters into one FLAGS word through
 * GenerateFlag. It then writes each remaining tag only when its parameter holds a value,
 * converting IP addresses with DataHelper.ParamIpAddress. It applies the same version test as the
 * constructor, so it writes only to tags that the matching branch asserted.
 */
using System;
using Seal;
using Seal.Workspace;
using Seal.Rtu;
using Seal.Document;
using Seal.Document.Data;

namespace Seal.Document.RtuWrappers
{
	public class AdminEthWrapper : BaseElementWrapper
	{
		// internal variables
		
		private UInt32 _version;
		/// <summary>
		/// Value of the object's VER option, read once in the constructor. Zero selects the
		/// FTP.LOCAL.SERVER group; any other value selects the FTP.PORT and HTTP.PORT tags.
		/// </summary>
		public UInt32 Version
		{
			get { return _version; }
		}

		public AdminEthWrapper(TargetRtuWrapper target, RtuObject obj) : base(target, obj)
		{
			_version = _object.GetOptionValue("VER");

			// Each ETH.CFG flag here is paired in GenerateTags with the ETH.FLG parameter that has
			// the same suffix.
			assertFlag("ETH.CFG.DHCP");
			assertFlag("ETH.CFG.WEB");
			assertFlag("ETH.CFG.WEB.AUTH");
            assertFlag("ETH.CFG.WEB.SD");
			assertFlag("ETH.CFG.MODBUS.SERVER");
			assertFlag("ETH.CFG.MODBUS.CLIENT");
			assertFlag("ETH.CFG.FTP.SERVER");
			assertFlag("ETH.CFG.FTP.CLIENT");
			assertFlag("ETH.CFG.SMTP.CLIENT");
			assertFlag("ETH.CFG.NTP.CLIENT");
			assertFlag("ETH.CFG.HTTP.CLIENT");
			assertFlag("ETH.CFG.ENABLE");

			// GenerateTags looks these names up again with GetTag. Two-argument calls pair a first
			// name, which is also asserted on its own, with a second name under it.
			assertTag("FLAGS");
			assertTag("TIMEOUT");
			assertTag("IP.ADDR");
			assertTag("IP.MASK");
			assertTag("IP.GATEWAY");
			assertTag("IP.DNS");
			assertTag("AUTH.USER");
			assertTag("AUTH.PASS");

			assertTag("MODBUS.LOCAL.SERVER");
			assertTag("MODBUS.LOCAL.SERVER", "PORT");
			assertTag("MODBUS.LOCAL.SERVER", "CONN.TOUT");
			assertTag("MODBUS.LOCAL.SERVER", "SEND.TOUT");
			assertTag("MODBUS.LOCAL.SERVER", "RECV.TOUT");

			assertTag("MODBUS.LOCAL.CLIENT");
			assertTag("MODBUS.LOCAL.CLIENT", "PORT");
			assertTag("MODBUS.LOCAL.CLIENT", "DELAY");
			assertTag("MODBUS.LOCAL.CLIENT", "CONN.TOUT");
			assertTag("MODBUS.LOCAL.CLIENT", "RECV.TOUT");

		    // Version 0 asserts FTP control and data ports under FTP.LOCAL.SERVER and no HTTP
		    // port. Any other version asserts the FTP.PORT and HTTP.PORT tags instead.
		    if(_version == 0)
            {
                assertTag("FTP.LOCAL.SERVER");
                assertTag("FTP.LOCAL.SERVER", "CTRL.PORT");
                assertTag("FTP.LOCAL.SERVER", "DATA.PORT");
            }
            else
            {
                assertTag("FTP.PORT");
                assertTag("HTTP.PORT");
            }

			assertTag("NTP.REMOTE.SERVER");
			assertTag("NTP.REMOTE.SERVER", "IP.ADDR0");
			assertTag("NTP.REMOTE.SERVER", "IP.ADDR1");

			appendActions();
			appendConditions();
		}

		public override void GenerateTags(ProjectBuild build, Seal.Elements.IElementData data)
		{
			// A null entry produces no tags at all, not even FLAGS.
			if(data != null)
			{
				// Starts at zero and is passed through every GenerateFlag call, each of which
				// returns the updated word. The result is written once as a 32-bit value whenever
				// data is not null.
				UInt32 flags = 0;
				flags = GenerateFlag(flags, data.Params, "ETH.FLG.DHCP", "ETH.CFG.DHCP");
				flags = GenerateFlag(flags, data.Params, "ETH.FLG.WEB", "ETH.CFG.WEB");
				flags = GenerateFlag(flags, data.Params, "ETH.FLG.WEB.AUTH", "ETH.CFG.WEB.AUTH");
                flags = GenerateFlag(flags, data.Params, "ETH.FLG.WEB.SD", "ETH.CFG.WEB.SD");
				flags = GenerateFlag(flags, data.Params, "ETH.FLG.MODBUS.SERVER", "ETH.CFG.MODBUS.SERVER");
				flags = GenerateFlag(flags, data.Params, "ETH.FLG.MODBUS.CLIENT", "ETH.CFG.MODBUS.CLIENT");
				flags = GenerateFlag(flags, data.Params, "ETH.FLG.FTP.SERVER", "ETH.CFG.FTP.SERVER");
				flags = GenerateFlag(flags, data.Params, "ETH.FLG.FTP.CLIENT", "ETH.CFG.FTP.CLIENT");
				flags = GenerateFlag(flags, data.Params, "ETH.FLG.SMTP.CLIENT", "ETH.CFG.SMTP.CLIENT");
				flags = GenerateFlag(flags, data.Params, "ETH.FLG.NTP.CLIENT", "ETH.CFG.NTP.CLIENT");
				flags = GenerateFlag(flags, data.Params, "ETH.FLG.HTTP.CLIENT", "ETH.CFG.HTTP.CLIENT");
				flags = GenerateFlag(flags, data.Params, "ETH.FLG.ENABLE", "ETH.CFG.ENABLE");

				build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU32(flags));

				// The remaining tags are optional. Each is written only when ContainsValue is
				// true, so an unset parameter leaves its tag unwritten.
				if(data.Params.ContainsValue("ETH.TIMEOUT"))
				{
					build.GenerateTag(data, GetTag("TIMEOUT"), data.Params.GetValue("ETH.TIMEOUT"));
				}
				if (data.Params.ContainsValue("ETH.IP.ADDR"))
				{
					// Address strings go through ParamIpAddress; timeouts, user, password and
					// ports are passed on as stored.
					build.GenerateTag(data, GetTag("IP.ADDR"), DataHelper.ParamIpAddress(data.Params.GetValue("ETH.IP.ADDR")));
				}
				if (data.Params.ContainsValue("ETH.IP.MASK"))
				{
					build.GenerateTag(data, GetTag("IP.MASK"), DataHelper.ParamIpAddress(data.Params.GetValue("ETH.IP.MASK")));
				}
				if (data.Params.ContainsValue("ETH.IP.GATEWAY"))
				{
					build.GenerateTag(data, GetTag("IP.GATEWAY"), DataHelper.ParamIpAddress(data.Params.GetValue("ETH.IP.GATEWAY")));
				}
				if (data.Params.ContainsValue("ETH.IP.DNS"))
				{
					build.GenerateTag(data, GetTag("IP.DNS"), DataHelper.ParamIpAddress(data.Params.GetValue("ETH.IP.DNS")));
				}
				if(data.Params.ContainsValue("ETH.AUTH.USER"))
				{
					build.GenerateTag(data, GetTag("AUTH.USER"), data.Params.GetValue("ETH.AUTH.USER"));
				}
				if (data.Params.ContainsValue("ETH.AUTH.PASS"))
				{
					build.GenerateTag(data, GetTag("AUTH.PASS"), data.Params.GetValue("ETH.AUTH.PASS"));
				}

				if (data.Params.ContainsValue("MODBUS.LOCAL.SERVER.PORT"))
				{
					// Parameter keys are full dotted names, while the tag is looked up by a pair
					// of names. For example, MODBUS.LOCAL.SERVER.PORT goes to PORT under
					// MODBUS.LOCAL.SERVER.
					build.GenerateTag(data, GetTag("MODBUS.LOCAL.SERVER", "PORT"), data.Params.GetValue("MODBUS.LOCAL.SERVER.PORT"));
				}
				if (data.Params.ContainsValue("MODBUS.LOCAL.SERVER.CONN.TOUT"))
				{
					build.GenerateTag(data, GetTag("MODBUS.LOCAL.SERVER", "CONN.TOUT"), data.Params.GetValue("MODBUS.LOCAL.SERVER.CONN.TOUT"));
				}
				if (data.Params.ContainsValue("MODBUS.LOCAL.SERVER.SEND.TOUT"))
				{
					build.GenerateTag(data, GetTag("MODBUS.LOCAL.SERVER", "SEND.TOUT"), data.Params.GetValue("MODBUS.LOCAL.SERVER.SEND.TOUT"));
				}
				if (data.Params.ContainsValue("MODBUS.LOCAL.SERVER.RECV.TOUT"))
				{
					build.GenerateTag(data, GetTag("MODBUS.LOCAL.SERVER", "RECV.TOUT"), data.Params.GetValue("MODBUS.LOCAL.SERVER.RECV.TOUT"));
				}

				if (data.Params.ContainsValue("MODBUS.LOCAL.CLIENT.PORT"))
				{
					build.GenerateTag(data, GetTag("MODBUS.LOCAL.CLIENT", "PORT"), data.Params.GetValue("MODBUS.LOCAL.CLIENT.PORT"));
				}
				if (data.Params.ContainsValue("MODBUS.LOCAL.CLIENT.DELAY"))
				{
					build.GenerateTag(data, GetTag("MODBUS.LOCAL.CLIENT", "DELAY"), data.Params.GetValue("MODBUS.LOCAL.CLIENT.DELAY"));
				}
				if (data.Params.ContainsValue("MODBUS.LOCAL.CLIENT.CONN.TOUT"))
				{
					build.GenerateTag(data, GetTag("MODBUS.LOCAL.CLIENT", "CONN.TOUT"), data.Params.GetValue("MODBUS.LOCAL.CLIENT.CONN.TOUT"));
				}
				if (data.Params.ContainsValue("MODBUS.LOCAL.CLIENT.RECV.TOUT"))
				{
					build.GenerateTag(data, GetTag("MODBUS.LOCAL.CLIENT", "RECV.TOUT"), data.Params.GetValue("MODBUS.LOCAL.CLIENT.RECV.TOUT"));
				}

                // Same version test as the constructor. Version 0 writes the FTP.LOCAL.SERVER.PORT
                // parameter to CTRL.PORT and writes neither DATA.PORT nor an HTTP port. Other
                // versions write FTP.PORT and HTTP.PORT.
                if (_version == 0)
                {
                    if (data.Params.ContainsValue("FTP.LOCAL.SERVER.PORT"))
                    {
                        build.GenerateTag(data, GetTag("FTP.LOCAL.SERVER", "CTRL.PORT"), data.Params.GetValue("FTP.LOCAL.SERVER.PORT"));
                    }
                }
                else
                {
                    if (data.Params.ContainsValue("FTP.LOCAL.SERVER.PORT"))
                    {
                        build.GenerateTag(data, GetTag("FTP.PORT"), data.Params.GetValue("FTP.LOCAL.SERVER.PORT"));
                    }
                    if (data.Params.ContainsValue("HTTP.LOCAL.SERVER.PORT"))
                    {
                        build.GenerateTag(data, GetTag("HTTP.PORT"), data.Params.GetValue("HTTP.LOCAL.SERVER.PORT"));
                    }
                }

				// The two NTP addresses use indexes 0 and 1 of one parameter key and go to
				// IP.ADDR0 and IP.ADDR1.
				if (data.Params.ContainsValue("NTP.REMOTE.SERVER.IP.ADDR", 0))
				{
					build.GenerateTag(data, GetTag("NTP.REMOTE.SERVER", "IP.ADDR0"), DataHelper.ParamIpAddress(data.Params.GetValue("NTP.REMOTE.SERVER.IP.ADDR", 0)));
				}
				if (data.Params.ContainsValue("NTP.REMOTE.SERVER.IP.ADDR", 1))
				{
					build.GenerateTag(data, GetTag("NTP.REMOTE.SERVER", "IP.ADDR1"), DataHelper.ParamIpAddress(data.Params.GetValue("NTP.REMOTE.SERVER.IP.ADDR", 1)));
				}
			}
		}
	}
}
