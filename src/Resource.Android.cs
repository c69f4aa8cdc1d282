#pragma warning disable 1591

namespace WelsaFen
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public static void UpdateIdValues()
		{
			global::BnxAndroid.Resource.String.library_name = global::WelsaFen.Resource.String.library_name;
			global::ZXing.Mobile.Resource.Id.contentFrame = global::WelsaFen.Resource.Id.contentFrame;
			global::ZXing.Mobile.Resource.Layout.zxingscanneractivitylayout = global::WelsaFen.Resource.Layout.zxingscanneractivitylayout;
			global::ZXing.Mobile.Resource.Layout.zxingscannerfragmentlayout = global::WelsaFen.Resource.Layout.zxingscannerfragmentlayout;
		}

		public partial class Array
		{
			
			// aapt resource value: 0x7f080001
			public const int array_opcionperno = 2131230721;
			
			// aapt resource value: 0x7f080000
			public const int nav_items = 2131230720;
			
			static Array()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Array()
			{
			}
		}
		
		public partial class Attribute
		{
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Attribute()
			{
			}
		}
		
		public partial class Color
		{
			
			// aapt resource value: 0x7f060013
			public const int background = 2131099667;
			
			// aapt resource value: 0x7f060009
			public const int black = 2131099657;
			
			// aapt resource value: 0x7f060014
			public const int blue = 2131099668;
			
			// aapt resource value: 0x7f06000c
			public const int blue_color = 2131099660;
			
			// aapt resource value: 0x7f06000d
			public const int blue_color_alpha = 2131099661;
			
			// aapt resource value: 0x7f06000e
			public const int blue_pressed = 2131099662;
			
			// aapt resource value: 0x7f06000f
			public const int blue_pressed_alpha = 2131099663;
			
			// aapt resource value: 0x7f060000
			public const int counter_text_bg = 2131099648;
			
			// aapt resource value: 0x7f060005
			public const int gainsboro = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int gainsboro_alpha = 2131099654;
			
			// aapt resource value: 0x7f06000a
			public const int green_color = 2131099658;
			
			// aapt resource value: 0x7f06000b
			public const int green_color_alpha = 2131099659;
			
			// aapt resource value: 0x7f060010
			public const int green_pressed = 2131099664;
			
			// aapt resource value: 0x7f060011
			public const int green_pressed_alpha = 2131099665;
			
			// aapt resource value: 0x7f060007
			public const int grey = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int grey_pressed = 2131099656;
			
			// aapt resource value: 0x7f060004
			public const int light_gray = 2131099652;
			
			// aapt resource value: 0x7f060001
			public const int list_background = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int list_background_pressed = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int list_divider = 2131099651;
			
			// aapt resource value: 0x7f060012
			public const int white = 2131099666;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Color()
			{
			}
		}
		
		public partial class Dimension
		{
			
			// aapt resource value: 0x7f070000
			public const int activity_horizontal_margin = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int activity_vertical_margin = 2131165185;
			
			// aapt resource value: 0x7f070007
			public const int button_login_size = 2131165191;
			
			// aapt resource value: 0x7f070004
			public const int button_padding = 2131165188;
			
			// aapt resource value: 0x7f070008
			public const int left_padding_infoactivity = 2131165192;
			
			// aapt resource value: 0x7f07000c
			public const int margen_saddle = 2131165196;
			
			// aapt resource value: 0x7f07000f
			public const int margin_button_camera = 2131165199;
			
			// aapt resource value: 0x7f070006
			public const int margin_buttons = 2131165190;
			
			// aapt resource value: 0x7f070005
			public const int margin_delivery_activity_element = 2131165189;
			
			// aapt resource value: 0x7f07000d
			public const int margin_surface = 2131165197;
			
			// aapt resource value: 0x7f07000e
			public const int size_button_camera = 2131165198;
			
			// aapt resource value: 0x7f070009
			public const int text_size = 2131165193;
			
			// aapt resource value: 0x7f07000b
			public const int text_size_small = 2131165195;
			
			// aapt resource value: 0x7f07000a
			public const int text_size_sub = 2131165194;
			
			// aapt resource value: 0x7f070003
			public const int width_column_itemtruck = 2131165187;
			
			// aapt resource value: 0x7f070002
			public const int width_localizaperno_textview = 2131165186;
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Dimension()
			{
			}
		}
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int actionbar_background = 2130837504;
			
			// aapt resource value: 0x7f02002f
			public const int back = 2130837551;
			
			// aapt resource value: 0x7f020001
			public const int button_blue = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int button_blue_alpha = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int button_blue_alpha_pressed = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int button_blue_alpha_selector = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int button_blue_pressed = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int button_blue_selector = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int button_gray = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int button_gray_pressed = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int button_gray_selector = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int button_green = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int button_green_alpha = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int button_green_alpha_pressed = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int button_green_alpha_selector = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int button_green_pressed = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int button_green_selector = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int button_scan_selector = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int button_transparent_noborder_selector = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int button_transparent_selector = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int camion = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int check = 2130837524;
			
			// aapt resource value: 0x7f020030
			public const int check_half = 2130837552;
			
			// aapt resource value: 0x7f020015
			public const int counter_bg = 2130837525;
			
			// aapt resource value: 0x7f020031
			public const int deliverDone = 2130837553;
			
			// aapt resource value: 0x7f020016
			public const int empty_image = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int fondo = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int fondo_imagen_estatus = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int header_blue = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int header_green = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int ic_action_camera = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int Icon = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int iconos = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int list_item_bg_normal = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int list_item_bg_pressed = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int list_selector = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int logo2 = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int logout = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int manual = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int manual_touch = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int perno = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int roundedtext = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int scan = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int scan_touch = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int shape_border_camera = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int shape_border_menu_1_lines = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int shape_border_menu_2_lines = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int text_cursor_setting = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int transparent_text = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int transparent_text_pressed = 2130837550;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f0b0041
			public const int action_logout = 2131427393;
			
			// aapt resource value: 0x7f0b003d
			public const int add = 2131427389;
			
			// aapt resource value: 0x7f0b0006
			public const int btnCancelDS = 2131427334;
			
			// aapt resource value: 0x7f0b001d
			public const int btnCancelDSS = 2131427357;
			
			// aapt resource value: 0x7f0b0014
			public const int btnCancelDT = 2131427348;
			
			// aapt resource value: 0x7f0b0007
			public const int btnSaveDS = 2131427335;
			
			// aapt resource value: 0x7f0b001e
			public const int btnSaveDSS = 2131427358;
			
			// aapt resource value: 0x7f0b0015
			public const int btnSaveDT = 2131427349;
			
			// aapt resource value: 0x7f0b0043
			public const int buttonCancellDelivery = 2131427395;
			
			// aapt resource value: 0x7f0b0044
			public const int buttonCancellDeliveryScan = 2131427396;
			
			// aapt resource value: 0x7f0b0045
			public const int buttonpernoDelivery = 2131427397;
			
			// aapt resource value: 0x7f0b0046
			public const int buttonpernoDeliveryScan = 2131427398;
			
			// aapt resource value: 0x7f0b0047
			public const int camaraCierreViaje = 2131427399;
			
			// aapt resource value: 0x7f0b0048
			public const int cancelarViaje = 2131427400;
			
			// aapt resource value: 0x7f0b0024
			public const int cbUnidadIU = 2131427364;
			
			// aapt resource value: 0x7f0b0049
			public const int cerrarViaje = 2131427401;
			
			// aapt resource value: 0x7f0b004a
			public const int chasisCierreViaje = 2131427402;
			
			// aapt resource value: 0x7f0b004b
			public const int check_item = 2131427403;
			
			// aapt resource value: 0x7f0b003b
			public const int contentFrame = 2131427387;
			
			// aapt resource value: 0x7f0b003c
			public const int contextMenu = 2131427388;
			
			// aapt resource value: 0x7f0b004c
			public const int cv_distribuidor = 2131427404;
			
			// aapt resource value: 0x7f0b004d
			public const int cv_distribuidorScan = 2131427405;
			
			// aapt resource value: 0x7f0b004e
			public const int dateCierreViaje = 2131427406;
			
			// aapt resource value: 0x7f0b004f
			public const int deliveryCierreViaje = 2131427407;
			
			// aapt resource value: 0x7f0b0012
			public const int dtObservation = 2131427346;
			
			// aapt resource value: 0x7f0b0050
			public const int editTextDeliverySaddle = 2131427408;
			
			// aapt resource value: 0x7f0b002d
			public const int email = 2131427373;
			
			// aapt resource value: 0x7f0b002c
			public const int email_login_form = 2131427372;
			
			// aapt resource value: 0x7f0b002f
			public const int email_sign_in_button = 2131427375;
			
			// aapt resource value: 0x7f0b0003
			public const int etSerial = 2131427331;
			
			// aapt resource value: 0x7f0b0016
			public const int frameprogressADSS = 2131427350;
			
			// aapt resource value: 0x7f0b0008
			public const int frameprogressADT = 2131427336;
			
			// aapt resource value: 0x7f0b0035
			public const int frameprogressATI = 2131427381;
			
			// aapt resource value: 0x7f0b001b
			public const int imageButton = 2131427355;
			
			// aapt resource value: 0x7f0b0042
			public const int ImageButton01 = 2131427394;
			
			// aapt resource value: 0x7f0b0029
			public const int imageView = 2131427369;
			
			// aapt resource value: 0x7f0b0026
			public const int imgFoto = 2131427366;
			
			// aapt resource value: 0x7f0b001f
			public const int ivEstatusIT = 2131427359;
			
			// aapt resource value: 0x7f0b0010
			public const int ivTakePhoto = 2131427344;
			
			// aapt resource value: 0x7f0b0051
			public const int linear1_col1 = 2131427409;
			
			// aapt resource value: 0x7f0b0052
			public const int linear1_col2 = 2131427410;
			
			// aapt resource value: 0x7f0b0053
			public const int linear2_col1 = 2131427411;
			
			// aapt resource value: 0x7f0b0054
			public const int linear2_col2 = 2131427412;
			
			// aapt resource value: 0x7f0b0000
			public const int linearLayout = 2131427328;
			
			// aapt resource value: 0x7f0b0039
			public const int linearLayout2 = 2131427385;
			
			// aapt resource value: 0x7f0b0013
			public const int llBotones = 2131427347;
			
			// aapt resource value: 0x7f0b000f
			public const int llPicture = 2131427343;
			
			// aapt resource value: 0x7f0b0034
			public const int llSaddle = 2131427380;
			
			// aapt resource value: 0x7f0b0033
			public const int llTrip = 2131427379;
			
			// aapt resource value: 0x7f0b0055
			public const int locationCierreViaje = 2131427413;
			
			// aapt resource value: 0x7f0b0004
			public const int login = 2131427332;
			
			// aapt resource value: 0x7f0b002b
			public const int login_form = 2131427371;
			
			// aapt resource value: 0x7f0b002a
			public const int login_progress = 2131427370;
			
			// aapt resource value: 0x7f0b0056
			public const int lv_address = 2131427414;
			
			// aapt resource value: 0x7f0b0057
			public const int lv_chasis = 2131427415;
			
			// aapt resource value: 0x7f0b0058
			public const int lv_date = 2131427416;
			
			// aapt resource value: 0x7f0b0059
			public const int lv_delivery = 2131427417;
			
			// aapt resource value: 0x7f0b003a
			public const int lvTruck = 2131427386;
			
			// aapt resource value: 0x7f0b003f
			public const int mainMenu = 2131427391;
			
			// aapt resource value: 0x7f0b0028
			public const int main_layout = 2131427368;
			
			// aapt resource value: 0x7f0b005a
			public const int nombreImagen = 2131427418;
			
			// aapt resource value: 0x7f0b005b
			public const int observacionesCierreViaje = 2131427419;
			
			// aapt resource value: 0x7f0b0040
			public const int overflow = 2131427392;
			
			// aapt resource value: 0x7f0b002e
			public const int password = 2131427374;
			
			// aapt resource value: 0x7f0b0009
			public const int progressBar = 2131427337;
			
			// aapt resource value: 0x7f0b003e
			public const int refresh = 2131427390;
			
			// aapt resource value: 0x7f0b0031
			public const int relativeLayout1 = 2131427377;
			
			// aapt resource value: 0x7f0b000a
			public const int scrollView = 2131427338;
			
			// aapt resource value: 0x7f0b0018
			public const int spConcecionarioDSC = 2131427352;
			
			// aapt resource value: 0x7f0b0001
			public const int spConcesionarioDS = 2131427329;
			
			// aapt resource value: 0x7f0b005c
			public const int tagUnidadUnidades = 2131427420;
			
			// aapt resource value: 0x7f0b005d
			public const int textEntryDelivery = 2131427421;
			
			// aapt resource value: 0x7f0b0002
			public const int textView = 2131427330;
			
			// aapt resource value: 0x7f0b0036
			public const int textView1 = 2131427382;
			
			// aapt resource value: 0x7f0b0005
			public const int textView2 = 2131427333;
			
			// aapt resource value: 0x7f0b001c
			public const int textView3 = 2131427356;
			
			// aapt resource value: 0x7f0b0019
			public const int textView5 = 2131427353;
			
			// aapt resource value: 0x7f0b0017
			public const int textView6 = 2131427351;
			
			// aapt resource value: 0x7f0b000d
			public const int tvAdressDT = 2131427341;
			
			// aapt resource value: 0x7f0b0022
			public const int tvAdressTI = 2131427362;
			
			// aapt resource value: 0x7f0b000b
			public const int tvChasisDT = 2131427339;
			
			// aapt resource value: 0x7f0b0020
			public const int tvChasisIT = 2131427360;
			
			// aapt resource value: 0x7f0b0038
			public const int tvDeliveryDate = 2131427384;
			
			// aapt resource value: 0x7f0b000e
			public const int tvDeliveryDateDT = 2131427342;
			
			// aapt resource value: 0x7f0b0023
			public const int tvDeliveryDateTI = 2131427363;
			
			// aapt resource value: 0x7f0b000c
			public const int tvLocationDT = 2131427340;
			
			// aapt resource value: 0x7f0b0021
			public const int tvLocationIT = 2131427361;
			
			// aapt resource value: 0x7f0b001a
			public const int tvScannedtvScanned = 2131427354;
			
			// aapt resource value: 0x7f0b0037
			public const int tvTripNumber = 2131427383;
			
			// aapt resource value: 0x7f0b0032
			public const int tvVersion = 2131427378;
			
			// aapt resource value: 0x7f0b0025
			public const int txtChasisIU = 2131427365;
			
			// aapt resource value: 0x7f0b0030
			public const int txtEerror = 2131427376;
			
			// aapt resource value: 0x7f0b0027
			public const int txtObsIU = 2131427367;
			
			// aapt resource value: 0x7f0b0011
			public const int txtTituloImagen = 2131427345;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Id()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f03000c
			public const int cierreViaje = 2130903052;
			
			// aapt resource value: 0x7f030000
			public const int DeliverSaddle = 2130903040;
			
			// aapt resource value: 0x7f03000d
			public const int deliverSaddle = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int deliverSaddleScanButtons = 2130903054;
			
			// aapt resource value: 0x7f030001
			public const int DeliverTruck = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int DeliverySaddleScan = 2130903042;
			
			// aapt resource value: 0x7f030010
			public const int infoTripList = 2130903056;
			
			// aapt resource value: 0x7f030003
			public const int item_trip = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int item_unidad = 2130903044;
			
			// aapt resource value: 0x7f03000f
			public const int listviewitem = 2130903055;
			
			// aapt resource value: 0x7f030005
			public const int Login = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int main = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int Menu = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int MenuSaddle = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int TripInfo = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int zxingscanneractivitylayout = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int zxingscannerfragmentlayout = 2130903051;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Layout()
			{
			}
		}
		
		public partial class Menu
		{
			
			// aapt resource value: 0x7f0a0000
			public const int contextmenu = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int mainmenu = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int menu = 2131361794;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Menu()
			{
			}
		}
		
		public partial class Raw
		{
			
			// aapt resource value: 0x7f040000
			public const int beep = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int camera_swap_icon = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int camera_swap_icon_pressed = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int flashlight_turn_off_icon = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int flashlight_turn_off_icon_pressed = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int flashlight_turn_on_icon = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int flashlight_turn_on_icon_pressed = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int ic_btn_search = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int poweredby2x = 2130968584;
			
			static Raw()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Raw()
			{
			}
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f050003
			public const int action_settings = 2131034115;
			
			// aapt resource value: 0x7f050034
			public const int action_sign_in = 2131034164;
			
			// aapt resource value: 0x7f050035
			public const int action_sign_in_short = 2131034165;
			
			// aapt resource value: 0x7f050018
			public const int alert_message = 2131034136;
			
			// aapt resource value: 0x7f050000
			public const int app_name = 2131034112;
			
			// aapt resource value: 0x7f05000d
			public const int cancel = 2131034125;
			
			// aapt resource value: 0x7f05000f
			public const int directory = 2131034127;
			
			// aapt resource value: 0x7f050039
			public const int error_field_required = 2131034169;
			
			// aapt resource value: 0x7f050038
			public const int error_incorrect_password = 2131034168;
			
			// aapt resource value: 0x7f050036
			public const int error_invalid_email = 2131034166;
			
			// aapt resource value: 0x7f050037
			public const int error_invalid_password = 2131034167;
			
			// aapt resource value: 0x7f050005
			public const int fragmentEntrega = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int fragmentPerno = 2131034118;
			
			// aapt resource value: 0x7f050004
			public const int hello_blank_fragment = 2131034116;
			
			// aapt resource value: 0x7f050008
			public const int hello_world = 2131034120;
			
			// aapt resource value: 0x7f050002
			public const int library_name = 2131034114;
			
			// aapt resource value: 0x7f050032
			public const int prompt_email = 2131034162;
			
			// aapt resource value: 0x7f050033
			public const int prompt_password = 2131034163;
			
			// aapt resource value: 0x7f05000c
			public const int save = 2131034124;
			
			// aapt resource value: 0x7f05000e
			public const int shared = 2131034126;
			
			// aapt resource value: 0x7f050009
			public const int titleCarga = 2131034121;
			
			// aapt resource value: 0x7f05000a
			public const int titleSalida = 2131034122;
			
			// aapt resource value: 0x7f05000b
			public const int titleUnit = 2131034123;
			
			// aapt resource value: 0x7f050026
			public const int title_activity_custom_camera = 2131034150;
			
			// aapt resource value: 0x7f050014
			public const int title_activity_deliver_saddle = 2131034132;
			
			// aapt resource value: 0x7f050010
			public const int title_activity_deliver_truck = 2131034128;
			
			// aapt resource value: 0x7f050022
			public const int title_activity_delivery_saddle_scan = 2131034146;
			
			// aapt resource value: 0x7f050007
			public const int title_activity_main = 2131034119;
			
			// aapt resource value: 0x7f050011
			public const int title_activity_menu = 2131034129;
			
			// aapt resource value: 0x7f05001d
			public const int title_activity_menu_saddle = 2131034141;
			
			// aapt resource value: 0x7f05002c
			public const int title_adress = 2131034156;
			
			// aapt resource value: 0x7f050027
			public const int title_button_aceptar = 2131034151;
			
			// aapt resource value: 0x7f050028
			public const int title_button_cancelar = 2131034152;
			
			// aapt resource value: 0x7f05002d
			public const int title_delivery = 2131034157;
			
			// aapt resource value: 0x7f05002e
			public const int title_delivery_date = 2131034158;
			
			// aapt resource value: 0x7f050019
			public const int title_delivery_detail = 2131034137;
			
			// aapt resource value: 0x7f05001b
			public const int title_documentation = 2131034139;
			
			// aapt resource value: 0x7f05002a
			public const int title_header_delivery = 2131034154;
			
			// aapt resource value: 0x7f050016
			public const int title_header_saddle_activity = 2131034134;
			
			// aapt resource value: 0x7f050029
			public const int title_header_status = 2131034153;
			
			// aapt resource value: 0x7f050015
			public const int title_header_trip_activity = 2131034133;
			
			// aapt resource value: 0x7f05001e
			public const int title_image_saved = 2131034142;
			
			// aapt resource value: 0x7f05002b
			public const int title_location = 2131034155;
			
			// aapt resource value: 0x7f05002f
			public const int title_login_activity = 2131034159;
			
			// aapt resource value: 0x7f050020
			public const int title_manualinput = 2131034144;
			
			// aapt resource value: 0x7f050012
			public const int title_menu = 2131034130;
			
			// aapt resource value: 0x7f05001c
			public const int title_observations = 2131034140;
			
			// aapt resource value: 0x7f050031
			public const int title_pass = 2131034161;
			
			// aapt resource value: 0x7f050025
			public const int title_scan = 2131034149;
			
			// aapt resource value: 0x7f050021
			public const int title_scanbarcode = 2131034145;
			
			// aapt resource value: 0x7f050023
			public const int title_selectdealer = 2131034147;
			
			// aapt resource value: 0x7f050024
			public const int title_serialnumber = 2131034148;
			
			// aapt resource value: 0x7f05001f
			public const int title_take_picture = 2131034143;
			
			// aapt resource value: 0x7f050017
			public const int title_trip_number = 2131034135;
			
			// aapt resource value: 0x7f050030
			public const int title_user = 2131034160;
			
			// aapt resource value: 0x7f05001a
			public const int title_vinnumber = 2131034138;
			
			// aapt resource value: 0x7f050013
			public const int tittle_button_saddle = 2131034131;
			
			// aapt resource value: 0x7f050001
			public const int version = 2131034113;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private String()
			{
			}
		}
		
		public partial class Style
		{
			
			// aapt resource value: 0x7f090000
			public const int AppTheme = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int MyActionBar = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int MyTitleStyle = 2131296258;
			
			// aapt resource value: 0x7f090004
			public const int button = 2131296260;
			
			// aapt resource value: 0x7f090006
			public const int header = 2131296262;
			
			// aapt resource value: 0x7f090005
			public const int roundedText = 2131296261;
			
			// aapt resource value: 0x7f090003
			public const int textHeader = 2131296259;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Style()
			{
			}
		}
		
	}
}
#pragma warning restore 1591
