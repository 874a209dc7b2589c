namespace wallstat1.Properties
{
	[global::System.Runtime.CompilerServices.CompilerGenerated]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}

		[global::System.Configuration.DefaultSettingValue("0.105")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public double c_b
		{
			get
			{
				return (double)this["c_b"];
			}
			set
			{
				this["c_b"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("0.105")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public double c_h
		{
			get
			{
				return (double)this["c_h"];
			}
			set
			{
				this["c_h"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("0.105")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public double f_b
		{
			get
			{
				return (double)this["f_b"];
			}
			set
			{
				this["f_b"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("0.21")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public double f_h
		{
			get
			{
				return (double)this["f_h"];
			}
			set
			{
				this["f_h"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("0.12")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public double cc_b
		{
			get
			{
				return (double)this["cc_b"];
			}
			set
			{
				this["cc_b"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("0.12")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public double cc_h
		{
			get
			{
				return (double)this["cc_h"];
			}
			set
			{
				this["cc_h"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("0.105")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public double s_b
		{
			get
			{
				return (double)this["s_b"];
			}
			set
			{
				this["s_b"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("0.105")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public double s_h
		{
			get
			{
				return (double)this["s_h"];
			}
			set
			{
				this["s_h"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("101")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int c_ParmID
		{
			get
			{
				return (int)this["c_ParmID"];
			}
			set
			{
				this["c_ParmID"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("101")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int cc_ParmID
		{
			get
			{
				return (int)this["cc_ParmID"];
			}
			set
			{
				this["cc_ParmID"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("101")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int s_ParmID
		{
			get
			{
				return (int)this["s_ParmID"];
			}
			set
			{
				this["s_ParmID"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("102")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int f_ParmID
		{
			get
			{
				return (int)this["f_ParmID"];
			}
			set
			{
				this["f_ParmID"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("201")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int c_SParmID1
		{
			get
			{
				return (int)this["c_SParmID1"];
			}
			set
			{
				this["c_SParmID1"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("201")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int c_SParmID2
		{
			get
			{
				return (int)this["c_SParmID2"];
			}
			set
			{
				this["c_SParmID2"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("201")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int f_SParmID1
		{
			get
			{
				return (int)this["f_SParmID1"];
			}
			set
			{
				this["f_SParmID1"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("201")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int f_SParmID2
		{
			get
			{
				return (int)this["f_SParmID2"];
			}
			set
			{
				this["f_SParmID2"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("525")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int w_ParmID
		{
			get
			{
				return (int)this["w_ParmID"];
			}
			set
			{
				this["w_ParmID"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("525")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int w2_ParmID
		{
			get
			{
				return (int)this["w2_ParmID"];
			}
			set
			{
				this["w2_ParmID"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("525")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int w3_ParmID
		{
			get
			{
				return (int)this["w3_ParmID"];
			}
			set
			{
				this["w3_ParmID"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("602")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int b_ParmID
		{
			get
			{
				return (int)this["b_ParmID"];
			}
			set
			{
				this["b_ParmID"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("500")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int fl_ParmID
		{
			get
			{
				return (int)this["fl_ParmID"];
			}
			set
			{
				this["fl_ParmID"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("500")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int fl2_ParmID
		{
			get
			{
				return (int)this["fl2_ParmID"];
			}
			set
			{
				this["fl2_ParmID"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("4001")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int d_ParmID
		{
			get
			{
				return (int)this["d_ParmID"];
			}
			set
			{
				this["d_ParmID"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("5901")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int w_ex_ParmID
		{
			get
			{
				return (int)this["w_ex_ParmID"];
			}
			set
			{
				this["w_ex_ParmID"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("5903")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int w_in_ParmID
		{
			get
			{
				return (int)this["w_in_ParmID"];
			}
			set
			{
				this["w_in_ParmID"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("False")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool c1
		{
			get
			{
				return (bool)this["c1"];
			}
			set
			{
				this["c1"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("False")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool c2
		{
			get
			{
				return (bool)this["c2"];
			}
			set
			{
				this["c2"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("False")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool c3
		{
			get
			{
				return (bool)this["c3"];
			}
			set
			{
				this["c3"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("False")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool c4
		{
			get
			{
				return (bool)this["c4"];
			}
			set
			{
				this["c4"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("False")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool c5
		{
			get
			{
				return (bool)this["c5"];
			}
			set
			{
				this["c5"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("True")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool c6
		{
			get
			{
				return (bool)this["c6"];
			}
			set
			{
				this["c6"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("True")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool c7
		{
			get
			{
				return (bool)this["c7"];
			}
			set
			{
				this["c7"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("True")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool c8
		{
			get
			{
				return (bool)this["c8"];
			}
			set
			{
				this["c8"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("True")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool c9
		{
			get
			{
				return (bool)this["c9"];
			}
			set
			{
				this["c9"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("True")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool c10
		{
			get
			{
				return (bool)this["c10"];
			}
			set
			{
				this["c10"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("False")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool c11
		{
			get
			{
				return (bool)this["c11"];
			}
			set
			{
				this["c11"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("True")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool c12
		{
			get
			{
				return (bool)this["c12"];
			}
			set
			{
				this["c12"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("False")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool c13
		{
			get
			{
				return (bool)this["c13"];
			}
			set
			{
				this["c13"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("True")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool c14
		{
			get
			{
				return (bool)this["c14"];
			}
			set
			{
				this["c14"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("False")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool c1_1
		{
			get
			{
				return (bool)this["c1_1"];
			}
			set
			{
				this["c1_1"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("False")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool c2_1
		{
			get
			{
				return (bool)this["c2_1"];
			}
			set
			{
				this["c2_1"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("True")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool c15
		{
			get
			{
				return (bool)this["c15"];
			}
			set
			{
				this["c15"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("False")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool c3_1
		{
			get
			{
				return (bool)this["c3_1"];
			}
			set
			{
				this["c3_1"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("600")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public string v1
		{
			get
			{
				return (string)this["v1"];
			}
			set
			{
				this["v1"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("300")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public string v2
		{
			get
			{
				return (string)this["v2"];
			}
			set
			{
				this["v2"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("300")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public string v3
		{
			get
			{
				return (string)this["v3"];
			}
			set
			{
				this["v3"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("600")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public string v4
		{
			get
			{
				return (string)this["v4"];
			}
			set
			{
				this["v4"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("False")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool c4_1
		{
			get
			{
				return (bool)this["c4_1"];
			}
			set
			{
				this["c4_1"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("E75,E120,短ほぞ,HD25kN,CP-L,CP-T,SB-E2,SB-E,HD10kN,HD15kN,HD20kN,HD25kN,HD30kN,HD35kN,HD40kN,回転バネ,石膏ボード(準耐力)+サイディング,モルタル+石膏ボード(準耐力),石膏ボード(準耐力)+石膏ボード(準耐力),モルタル+モルタル,土壁（塗り厚70mm未満）,モルタル,構造用合板,構造用合板両面,筋かい30×90,筋かい30×90端部釘打ち,筋かい45×90端部釘打ち,圧縮筋かい30×90,筋かい45×90,圧縮筋かい45×90,公庫仕様,公庫仕様,石膏ボード(準耐力),石膏ボード(大壁),サイディング,ラスボード,構造用合板(真壁-受材),構造用合板(真壁-貫),構造用パネル(大壁),構造用パネル(真壁-受材),構造用パネル(真壁-貫),ﾊﾟｰﾃｨｸﾙﾎﾞｰﾄﾞ(真壁-受材),ﾊﾟｰﾃｨｸﾙﾎﾞｰﾄﾞ(真壁-貫),石膏ボード(真壁-受材),石膏ボード(真壁-貫),石膏ﾗｽﾎﾞｰﾄﾞ(真壁-受材),石膏ﾗｽﾎﾞｰﾄﾞ(真壁-貫),硬質木片セメント板,炭酸マグネシウム板,パルプセメント板,ｼｰｼﾞﾝｸﾞｲﾝｼｭﾚｰｼｮﾝﾎﾞｰﾄﾞ,ラスシート,木ずり,土塗壁(両面塗り厚70mm以上),筋かい鉄筋9Φ,筋かい15×90圧縮,筋かい15×90,筋かい90×90圧縮,筋かい90×90,筋かい90×90金物なし,構造用合板(12-15mm)又は構造用ﾊﾟﾈﾙ(1-2級)N50@150以下根太(45×45～120)@500以下転ばし,構造用合板(12-15mm)又は構造用ﾊﾟﾈﾙ(1-2級)N50@150以下根太(45×45～120)@500以下半欠き,構造用合板(12-15mm)又は構造用ﾊﾟﾈﾙ(1-2級)N50@150以下根太(45×45～120)@500以下落し込み,構造用合板(24-30mm)又は構造用ﾊﾟﾈﾙ(1-2級)又はﾊﾟｰﾃｨｸﾙﾎﾞｰﾄﾞ四周N75@150以下根太なし受材有り@1000以下落し込み,構造用合板(24-30mm)又は構造用ﾊﾟﾈﾙ(1-2級)又はﾊﾟｰﾃｨｸﾙﾎﾞｰﾄﾞ川の字N75@150以下根太・受材なし梁@1000以下,構造用合板(9-15mm)又は構造用ﾊﾟﾈﾙ(1-3級)N50@150以下垂木(45×45～90)@500以下転ばし勾配30度以下,構造用合板(9-15mm)又は構造用ﾊﾟﾈﾙ(1-3級)N50@150以下垂木(45×45～90)@500以下転ばし勾配45度以下,構造用合板(9-15mm)又は構造用ﾊﾟﾈﾙ(1-3級)N50@150以下垂木(45×45～90)@500以下転ばし+転び止め材勾配30度以下,火打構面梁せい105mm以上平均負担面積5m2以下,火打構面梁せい105mm以上平均負担面積3.3m2以下,火打構面梁せい105mm以上平均負担面積2.5m2以下,火打構面梁せい150mm以上平均負担面積5m2以下,火打構面梁せい150mm以上平均負担面積3.3m2以下,火打構面梁せい150mm以上平均負担面積2.5m2以下,火打構面梁せい240mm以上平均負担面積5m2以下,火打構面梁せい240mm以上平均負担面積3.3m2以下,火打構面梁せい240mm以上平均負担面積2.5m2以下,VoigtダンパーK=1000kN/mC=2kNs/m,履歴ダンパー降伏点20mm8kN,MaxwellダンパーK=1000kN/mC1=200kNs/mC2=2kNs/mリリーフ速度=0.02m/s,MIRAIE,合板(12-15mm)又はOSBN50@150根太@500以下半欠き,合板(12-15mm)又はOSBN50@150根太@500以下転ばし,合板(12-15mm)又はOSBN50@150根太@500以下落し込み,合板(24-30mm)又はOSB又はPB四周N75@150以下根太なし受材有り@1000以下落し込み,合板(24-30mm)又はOSB又はPB川の字N75@150以下根太なし受材有り@1000以下落し込み,合板(9-15mm)又はOSBN50@150以下垂木@500以下転ばし勾配45度以下,合板(9-15mm)又はOSBN50@150以下垂木@500以下転ばし勾配30度以下,合板(9-15mm)又はOSBN50@150以下垂木@500以下転ばし+転び止め材勾配30度以下,真柄モデル")]
		[global::System.Configuration.UserScopedSetting]
		[global::System.Diagnostics.DebuggerNonUserCode]
		public string parm_name
		{
			get
			{
				return (string)this["parm_name"];
			}
			set
			{
				this["parm_name"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("土壁,モルタル,合板,合板W,せっこうボード,サイディング,ラスボード,構造用合板(真壁-受材),構造用合板(真壁-貫),構造用パネル(大壁),構造用パネル(真壁-受材),構造用パネル(真壁-貫),ﾊﾟｰﾃｨｸﾙﾎﾞｰﾄﾞ(真壁-受材),ﾊﾟｰﾃｨｸﾙﾎﾞｰﾄﾞ(真壁-貫),硬質木片セメント板,ｼｰｼﾞﾝｸﾞｲﾝｼｭﾚｰｼｮﾝﾎﾞｰﾄﾞ,木ずり,土塗壁(両面塗り厚70mm以上)")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public string weight_name
		{
			get
			{
				return (string)this["weight_name"];
			}
			set
			{
				this["weight_name"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public string CEDXM_file
		{
			get
			{
				return (string)this["CEDXM_file"];
			}
			set
			{
				this["CEDXM_file"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("True")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool cB1
		{
			get
			{
				return (bool)this["cB1"];
			}
			set
			{
				this["cB1"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("False")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool cB2
		{
			get
			{
				return (bool)this["cB2"];
			}
			set
			{
				this["cB2"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("False")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool cB3
		{
			get
			{
				return (bool)this["cB3"];
			}
			set
			{
				this["cB3"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("False")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public bool cB4
		{
			get
			{
				return (bool)this["cB4"];
			}
			set
			{
				this["cB4"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("200")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int j1
		{
			get
			{
				return (int)this["j1"];
			}
			set
			{
				this["j1"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("202")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int j2
		{
			get
			{
				return (int)this["j2"];
			}
			set
			{
				this["j2"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("203")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int j3
		{
			get
			{
				return (int)this["j3"];
			}
			set
			{
				this["j3"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("204")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int j4
		{
			get
			{
				return (int)this["j4"];
			}
			set
			{
				this["j4"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("205")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int j5
		{
			get
			{
				return (int)this["j5"];
			}
			set
			{
				this["j5"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("206")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int j6
		{
			get
			{
				return (int)this["j6"];
			}
			set
			{
				this["j6"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("209")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int j7
		{
			get
			{
				return (int)this["j7"];
			}
			set
			{
				this["j7"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("210")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int j8
		{
			get
			{
				return (int)this["j8"];
			}
			set
			{
				this["j8"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("207")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int j9
		{
			get
			{
				return (int)this["j9"];
			}
			set
			{
				this["j9"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("208")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public int j10
		{
			get
			{
				return (int)this["j10"];
			}
			set
			{
				this["j10"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValue("4.3.14.0")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.UserScopedSetting]
		public string AssemblyVersion
		{
			get
			{
				return (string)this["AssemblyVersion"];
			}
			set
			{
				this["AssemblyVersion"] = value;
			}
		}

		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

		public Settings()
		{
		}

		private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e)
		{
		}

		private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e)
		{
		}
	}
}
