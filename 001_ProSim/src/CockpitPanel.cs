/*
 * Holds one nullable-int binding object for every FCU, EFIS and CDU control named below, and fills
 * those bindings from a received byte frame. The constructor creates all 192 bindings first, and
 * only then passes the finished instance to SwitchBank twice, the second time with a figure built
 * from SizeCalculator and Layout. ParseFrame walks the byte array with a single running offset. It
 * reads encoder and analog values through ValueReader and switch and key states through IntReader,
 * and hands each value to SwitchBank together with the binding it belongs to. Each binding is
 * exposed through a get-only property tagged with a dotted key string, and the order of reads in
 * ParseFrame, not the order of declaration, fixes which bytes reach which binding.
 */
using DataRefAttribute = ValueBindingAttribute;
using NullableIntDataField = NullableIntValueBinding;

/// <summary>
/// Because of the two aliases above, inside this file the [DataRef(...)] tags resolve to
/// ValueBindingAttribute and NullableIntDataField means NullableIntValueBinding. Of the 192
/// bindings, 48 belong to the FCU side: two EFIS groups of 13 switches and one baro encoder each,
/// 14 further switches, four more encoders and two analog inputs. The other 144 are split evenly
/// between the two CDU groups. Every binding is created once in the constructor and never replaced,
/// since each backing field is readonly.
/// </summary>
internal class CockpitPanel : PanelBase
{
	/// <summary>
	/// Every assignment comes before the two SwitchBank calls at the end, so each binding field
	/// already holds an instance when this is handed over. Moving either call above an assignment
	/// would let whatever it does with the panel see that field as null. The constructor takes no
	/// arguments and builds each binding with new, so two panels never share a binding object.
	/// </summary>
	internal CockpitPanel()
	{
		// The EFIS1 group is thirteen switches followed by its baro encoder. Construction order
		// here follows the field declarations and has no effect on parsing. In ParseFrame this
		// baro encoder is the very first value read, while these thirteen switches come only after
		// all ten ValueReader reads.
		this.fcuEfis1FdSwitch = new NullableIntDataField();
		this.fcuEfis1LsSwitch = new NullableIntDataField();
		this.fcuEfis1CstrSwitch = new NullableIntDataField();
		this.fcuEfis1WptSwitch = new NullableIntDataField();
		this.fcuEfis1VordSwitch = new NullableIntDataField();
		this.fcuEfis1NdbSwitch = new NullableIntDataField();
		this.fcuEfis1ArptSwitch = new NullableIntDataField();
		this.fcuEfis1BaroModeSwitch = new NullableIntDataField();
		this.fcuEfis1BaroStdSwitch = new NullableIntDataField();
		this.fcuEfis1Nav1Switch = new NullableIntDataField();
		this.fcuEfis1Nav2Switch = new NullableIntDataField();
		this.fcuEfis1NdModeSwitch = new NullableIntDataField();
		this.fcuEfis1NdZoomSwitch = new NullableIntDataField();
		this.fcuEfis1BaroEncoder = new NullableIntDataField();
		// The EFIS2 group repeats the EFIS1 group member for member, in the same relative order.
		// ParseFrame also reads the two sides in matching order, so when one side gains or loses a
		// control, the other side's list and its reads are the place to compare against.
		this.fcuEfis2FdSwitch = new NullableIntDataField();
		this.fcuEfis2LsSwitch = new NullableIntDataField();
		this.fcuEfis2CstrSwitch = new NullableIntDataField();
		this.fcuEfis2WptSwitch = new NullableIntDataField();
		this.fcuEfis2VordSwitch = new NullableIntDataField();
		this.fcuEfis2NdbSwitch = new NullableIntDataField();
		this.fcuEfis2ArptSwitch = new NullableIntDataField();
		this.fcuEfis2BaroModeSwitch = new NullableIntDataField();
		this.fcuEfis2BaroStdSwitch = new NullableIntDataField();
		this.fcuEfis2Nav1Switch = new NullableIntDataField();
		this.fcuEfis2Nav2Switch = new NullableIntDataField();
		this.fcuEfis2NdModeSwitch = new NullableIntDataField();
		this.fcuEfis2NdZoomSwitch = new NullableIntDataField();
		this.fcuEfis2BaroEncoder = new NullableIntDataField();
		// These are the fourteen remaining FCU switches, followed by three encoders, the speed
		// analog input, the vertical-speed encoder and its analog input. Together with the two
		// EFIS groups above, this brings the FCU side to 48 bindings: 40 switches, 6 encoders and
		// 2 analog inputs.
		this.fcuSpdMachSwitch = new NullableIntDataField();
		this.fcuHdgvsTrkfpaSwitch = new NullableIntDataField();
		this.fcuMetricAltSwitch = new NullableIntDataField();
		this.fcuLocSwitch = new NullableIntDataField();
		this.fcuAp1Switch = new NullableIntDataField();
		this.fcuAp2Switch = new NullableIntDataField();
		this.fcuAthrSwitch = new NullableIntDataField();
		this.fcuExpedSwitch = new NullableIntDataField();
		this.fcuApprSwitch = new NullableIntDataField();
		this.fcuSpeedSwitch = new NullableIntDataField();
		this.fcuHeadingSwitch = new NullableIntDataField();
		this.fcuAltitudeScaleSwitch = new NullableIntDataField();
		this.fcuAltitudeSwitch = new NullableIntDataField();
		this.fcuVerticalSpeedSwitch = new NullableIntDataField();
		// Of the encoders, altitude, heading and speed are read third, fourth and fifth in the
		// frame, directly after the two baro encoders. The vertical-speed encoder two lines below
		// is read later, between the two analog pairs.
		this.fcuAltitudeEncoder = new NullableIntDataField();
		this.fcuHeadingEncoder = new NullableIntDataField();
		this.fcuSpeedEncoder = new NullableIntDataField();
		// fcuSpeedAnalog and fcuVsAnalog (two lines below) are the only bindings whose update in
		// ParseFrame depends on a flag taken from the frame. In a frame whose flag is not 1, they
		// are not passed to SwitchBank at all.
		this.fcuSpeedAnalog = new NullableIntDataField();
		this.fcuVsEncoder = new NullableIntDataField();
		this.fcuVsAnalog = new NullableIntDataField();
		// Each CDU has 72 bindings in this order: 12 line select keys (six left, then six right),
		// two brightness keys, 12 named keys from Dir to Airport, four arrows, the digits 1 to 9,
		// Dot, 0, Minus, the 26 letters, then Slash, Space, Ovfly and Clear. The count is 12 + 2 +
		// 12 + 4 + 12 + 26 + 4 = 72.
		this.cdu1KeyLsk1L = new NullableIntDataField();
		this.cdu1KeyLsk2L = new NullableIntDataField();
		this.cdu1KeyLsk3L = new NullableIntDataField();
		this.cdu1KeyLsk4L = new NullableIntDataField();
		this.cdu1KeyLsk5L = new NullableIntDataField();
		this.cdu1KeyLsk6L = new NullableIntDataField();
		this.cdu1KeyLsk1R = new NullableIntDataField();
		this.cdu1KeyLsk2R = new NullableIntDataField();
		this.cdu1KeyLsk3R = new NullableIntDataField();
		this.cdu1KeyLsk4R = new NullableIntDataField();
		this.cdu1KeyLsk5R = new NullableIntDataField();
		this.cdu1KeyLsk6R = new NullableIntDataField();
		this.cdu1BrightnessUp = new NullableIntDataField();
		this.cdu1BrightnessDown = new NullableIntDataField();
		this.cdu1KeyDir = new NullableIntDataField();
		this.cdu1KeyProg = new NullableIntDataField();
		this.cdu1KeyPerf = new NullableIntDataField();
		this.cdu1KeyInit = new NullableIntDataField();
		this.cdu1KeyData = new NullableIntDataField();
		this.cdu1KeyFpln = new NullableIntDataField();
		this.cdu1KeyRadNav = new NullableIntDataField();
		this.cdu1KeyFuelPred = new NullableIntDataField();
		this.cdu1KeySecFpln = new NullableIntDataField();
		this.cdu1KeyAtcCom = new NullableIntDataField();
		this.cdu1KeyMenu = new NullableIntDataField();
		this.cdu1KeyAirport = new NullableIntDataField();
		this.cdu1KeyArrowLeft = new NullableIntDataField();
		this.cdu1KeyArrowUp = new NullableIntDataField();
		this.cdu1KeyArrowRight = new NullableIntDataField();
		this.cdu1KeyArrowDown = new NullableIntDataField();
		// The digits are created 1 through 9, then Dot, then 0, then Minus. ParseFrame and the
		// property list use the same sequence, so 0 does not sit next to 1 anywhere in this class.
		this.cdu1Key1 = new NullableIntDataField();
		this.cdu1Key2 = new NullableIntDataField();
		this.cdu1Key3 = new NullableIntDataField();
		this.cdu1Key4 = new NullableIntDataField();
		this.cdu1Key5 = new NullableIntDataField();
		this.cdu1Key6 = new NullableIntDataField();
		this.cdu1Key7 = new NullableIntDataField();
		this.cdu1Key8 = new NullableIntDataField();
		this.cdu1Key9 = new NullableIntDataField();
		this.cdu1KeyDot = new NullableIntDataField();
		this.cdu1Key0 = new NullableIntDataField();
		this.cdu1KeyMinus = new NullableIntDataField();
		this.cdu1KeyA = new NullableIntDataField();
		this.cdu1KeyB = new NullableIntDataField();
		this.cdu1KeyC = new NullableIntDataField();
		this.cdu1KeyD = new NullableIntDataField();
		this.cdu1KeyE = new NullableIntDataField();
		this.cdu1KeyF = new NullableIntDataField();
		this.cdu1KeyG = new NullableIntDataField();
		this.cdu1KeyH = new NullableIntDataField();
		this.cdu1KeyI = new NullableIntDataField();
		this.cdu1KeyJ = new NullableIntDataField();
		this.cdu1KeyK = new NullableIntDataField();
		this.cdu1KeyL = new NullableIntDataField();
		this.cdu1KeyM = new NullableIntDataField();
		this.cdu1KeyN = new NullableIntDataField();
		this.cdu1KeyO = new NullableIntDataField();
		this.cdu1KeyP = new NullableIntDataField();
		this.cdu1KeyQ = new NullableIntDataField();
		this.cdu1KeyR = new NullableIntDataField();
		this.cdu1KeyS = new NullableIntDataField();
		this.cdu1KeyT = new NullableIntDataField();
		this.cdu1KeyU = new NullableIntDataField();
		this.cdu1KeyV = new NullableIntDataField();
		this.cdu1KeyW = new NullableIntDataField();
		this.cdu1KeyX = new NullableIntDataField();
		this.cdu1KeyY = new NullableIntDataField();
		this.cdu1KeyZ = new NullableIntDataField();
		this.cdu1KeySlash = new NullableIntDataField();
		this.cdu1KeySpace = new NullableIntDataField();
		this.cdu1KeyOvfly = new NullableIntDataField();
		this.cdu1KeyClear = new NullableIntDataField();
		// The CDU2 group uses the same 72-entry sequence as CDU1, with cdu2 in place of cdu1. As
		// with the other groups, only the sequence of reads in ParseFrame decides which frame
		// bytes reach these bindings.
		this.cdu2KeyLsk1L = new NullableIntDataField();
		this.cdu2KeyLsk2L = new NullableIntDataField();
		this.cdu2KeyLsk3L = new NullableIntDataField();
		this.cdu2KeyLsk4L = new NullableIntDataField();
		this.cdu2KeyLsk5L = new NullableIntDataField();
		this.cdu2KeyLsk6L = new NullableIntDataField();
		this.cdu2KeyLsk1R = new NullableIntDataField();
		this.cdu2KeyLsk2R = new NullableIntDataField();
		this.cdu2KeyLsk3R = new NullableIntDataField();
		this.cdu2KeyLsk4R = new NullableIntDataField();
		this.cdu2KeyLsk5R = new NullableIntDataField();
		this.cdu2KeyLsk6R = new NullableIntDataField();
		this.cdu2BrightnessUp = new NullableIntDataField();
		this.cdu2BrightnessDown = new NullableIntDataField();
		this.cdu2KeyDir = new NullableIntDataField();
		this.cdu2KeyProg = new NullableIntDataField();
		this.cdu2KeyPerf = new NullableIntDataField();
		this.cdu2KeyInit = new NullableIntDataField();
		this.cdu2KeyData = new NullableIntDataField();
		this.cdu2KeyFpln = new NullableIntDataField();
		this.cdu2KeyRadNav = new NullableIntDataField();
		this.cdu2KeyFuelPred = new NullableIntDataField();
		this.cdu2KeySecFpln = new NullableIntDataField();
		this.cdu2KeyAtcCom = new NullableIntDataField();
		this.cdu2KeyMenu = new NullableIntDataField();
		this.cdu2KeyAirport = new NullableIntDataField();
		this.cdu2KeyArrowLeft = new NullableIntDataField();
		this.cdu2KeyArrowUp = new NullableIntDataField();
		this.cdu2KeyArrowRight = new NullableIntDataField();
		this.cdu2KeyArrowDown = new NullableIntDataField();
		this.cdu2Key1 = new NullableIntDataField();
		this.cdu2Key2 = new NullableIntDataField();
		this.cdu2Key3 = new NullableIntDataField();
		this.cdu2Key4 = new NullableIntDataField();
		this.cdu2Key5 = new NullableIntDataField();
		this.cdu2Key6 = new NullableIntDataField();
		this.cdu2Key7 = new NullableIntDataField();
		this.cdu2Key8 = new NullableIntDataField();
		this.cdu2Key9 = new NullableIntDataField();
		this.cdu2KeyDot = new NullableIntDataField();
		this.cdu2Key0 = new NullableIntDataField();
		this.cdu2KeyMinus = new NullableIntDataField();
		this.cdu2KeyA = new NullableIntDataField();
		this.cdu2KeyB = new NullableIntDataField();
		this.cdu2KeyC = new NullableIntDataField();
		this.cdu2KeyD = new NullableIntDataField();
		this.cdu2KeyE = new NullableIntDataField();
		this.cdu2KeyF = new NullableIntDataField();
		this.cdu2KeyG = new NullableIntDataField();
		this.cdu2KeyH = new NullableIntDataField();
		this.cdu2KeyI = new NullableIntDataField();
		this.cdu2KeyJ = new NullableIntDataField();
		this.cdu2KeyK = new NullableIntDataField();
		this.cdu2KeyL = new NullableIntDataField();
		this.cdu2KeyM = new NullableIntDataField();
		this.cdu2KeyN = new NullableIntDataField();
		this.cdu2KeyO = new NullableIntDataField();
		this.cdu2KeyP = new NullableIntDataField();
		this.cdu2KeyQ = new NullableIntDataField();
		this.cdu2KeyR = new NullableIntDataField();
		this.cdu2KeyS = new NullableIntDataField();
		this.cdu2KeyT = new NullableIntDataField();
		this.cdu2KeyU = new NullableIntDataField();
		this.cdu2KeyV = new NullableIntDataField();
		this.cdu2KeyW = new NullableIntDataField();
		this.cdu2KeyX = new NullableIntDataField();
		this.cdu2KeyY = new NullableIntDataField();
		this.cdu2KeyZ = new NullableIntDataField();
		this.cdu2KeySlash = new NullableIntDataField();
		this.cdu2KeySpace = new NullableIntDataField();
		this.cdu2KeyOvfly = new NullableIntDataField();
		this.cdu2KeyClear = new NullableIntDataField();
		// This runs only after every field is assigned. Its inputs are the panel instance and the
		// constant 3, and nothing in this class reads back a result from the call.
		SwitchBank.FourthSwitch(this, 3);
		// The argument is SizeCalculator.Calculate(runtime type, this) plus Layout.GetLength(this)
		// plus the constants 4, 4 and 1, so 9 is added to the two computed figures. For example,
		// if Calculate returned 100 and GetLength returned 20, FifthSwitch would receive 129.
		// GetType() gives the runtime type, so an instance of a class derived from CockpitPanel
		// would pass its own type here. This call runs after FourthSwitch.
		SwitchBank.FifthSwitch(this, SizeCalculator.Calculate(this.GetType(), this) + 4 + 4 + Layout.GetLength(this) + 1);
	}

	/// <summary>
	/// Decodes one frame from b and returns the offset reached after the last read. Every read
	/// takes offset by reference, so each reader returns a value and also moves the shared position
	/// forward; the next read begins where the previous one stopped. Reading starts at index 0 of
	/// b, so the panel's data has to begin at the first element of the array passed in.
	/// </summary>
	internal override int ParseFrame(byte[] b)
	{
		// This one cursor is shared by all 194 reads below: 10 through ValueReader and 184 through
		// IntReader.
		int offset = 0;
		// Five encoder values come first, in this order: EFIS1 baro, EFIS2 baro, altitude,
		// heading, speed. Each is read with ValueReader and handed to SixthSwitch with its
		// binding, with no check on the value in between.
		SwitchBank.SixthSwitch(this.FcuEfis1BaroEncoder, ValueReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis2BaroEncoder, ValueReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuAltitudeEncoder, ValueReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuHeadingEncoder, ValueReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuSpeedEncoder, ValueReader.Read(b, ref offset));
		// The speed analog value comes before its flag in the frame, so it is read into a local
		// first and kept until the flag has been read. Reading it inside the if instead would swap
		// the two positions and shift every read after it.
		int speedAnalog = ValueReader.Read(b, ref offset);
		// The flag is read, and offset advanced, whether or not it equals 1. The offset therefore
		// ends up the same in both cases, and the layout of the rest of the frame does not depend
		// on the flag. Any value other than exactly 1, such as 0 or 2, leaves FcuSpeedAnalog
		// without a new value for this frame.
		if (ValueReader.Read(b, ref offset) == 1)
		{
			// Analog values go to SeventhSwitch, while encoders and switches go to SixthSwitch.
			// The two analog bindings are the only ones routed this way.
			SwitchBank.SeventhSwitch(this.FcuSpeedAnalog, speedAnalog);
		}
		// The vertical-speed encoder is the eighth ValueReader value, after the five encoders (1
		// to 5), the speed analog value (6) and its flag (7). It must stay between the two analog
		// pairs rather than be grouped with the other encoders.
		SwitchBank.SixthSwitch(this.FcuVsEncoder, ValueReader.Read(b, ref offset));
		// This is the same value-then-flag pair as for speed: the value is held in vsAnalog, and
		// the flag read next decides whether FcuVsAnalog receives it. With a value of 1500 and a
		// flag of 1, SeventhSwitch gets 1500. With the same value and a flag of 0, nothing is
		// passed, but both reads still advance offset, so the next read is unaffected.
		int vsAnalog = ValueReader.Read(b, ref offset);
		if (ValueReader.Read(b, ref offset) == 1)
		{
			SwitchBank.SeventhSwitch(this.FcuVsAnalog, vsAnalog);
		}
		// From here on, all 184 remaining values come through IntReader and go to SixthSwitch. The
		// first thirteen are the EFIS1 switches, in the same order as their declarations.
		SwitchBank.SixthSwitch(this.FcuEfis1FdSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis1LsSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis1CstrSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis1WptSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis1VordSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis1NdbSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis1ArptSwitch, IntReader.Read(b, ref offset));
		// The baro mode and baro std switches are read here as ordinary switches, separately from
		// the EFIS1 baro encoder that was read at the very start of the frame.
		SwitchBank.SixthSwitch(this.FcuEfis1BaroModeSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis1BaroStdSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis1Nav1Switch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis1Nav2Switch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis1NdModeSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis1NdZoomSwitch, IntReader.Read(b, ref offset));
		// The thirteen EFIS2 switches follow directly, in the same order as EFIS1, so the 14th to
		// 26th IntReader values belong to this side.
		SwitchBank.SixthSwitch(this.FcuEfis2FdSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis2LsSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis2CstrSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis2WptSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis2VordSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis2NdbSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis2ArptSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis2BaroModeSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis2BaroStdSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis2Nav1Switch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis2Nav2Switch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis2NdModeSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuEfis2NdZoomSwitch, IntReader.Read(b, ref offset));
		// These are the fourteen remaining FCU switches, ending with the vertical speed switch.
		// After them the FCU part is finished, with 10 + 13 + 13 + 14 = 50 reads done.
		SwitchBank.SixthSwitch(this.FcuSpdMachSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuHdgvsTrkfpaSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuMetricAltSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuLocSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuAp1Switch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuAp2Switch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuAthrSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuExpedSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuApprSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuSpeedSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuHeadingSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuAltitudeScaleSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuAltitudeSwitch, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.FcuVerticalSpeedSwitch, IntReader.Read(b, ref offset));
		// The CDU1 section has 72 reads in the sequence set out in the constructor. It starts with
		// the six left and six right line select keys and begins 50 reads into the frame.
		SwitchBank.SixthSwitch(this.Cdu1KeyLsk1L, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyLsk2L, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyLsk3L, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyLsk4L, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyLsk5L, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyLsk6L, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyLsk1R, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyLsk2R, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyLsk3R, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyLsk4R, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyLsk5R, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyLsk6R, IntReader.Read(b, ref offset));
		// The two brightness keys are read like every other key, through IntReader and
		// SixthSwitch; nothing in this method treats them differently.
		SwitchBank.SixthSwitch(this.Cdu1BrightnessUp, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1BrightnessDown, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyDir, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyProg, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyPerf, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyInit, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyData, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyFpln, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyRadNav, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyFuelPred, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeySecFpln, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyAtcCom, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyMenu, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyAirport, IntReader.Read(b, ref offset));
		// The arrows are read in the order left, up, right, down, matching their declaration
		// order.
		SwitchBank.SixthSwitch(this.Cdu1KeyArrowLeft, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyArrowUp, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyArrowRight, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyArrowDown, IntReader.Read(b, ref offset));
		// The digit reads follow the same 1 to 9, Dot, 0, Minus order as the declarations. Putting
		// 0 before 1 here would move each of these values onto its neighbour's binding.
		SwitchBank.SixthSwitch(this.Cdu1Key1, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1Key2, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1Key3, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1Key4, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1Key5, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1Key6, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1Key7, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1Key8, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1Key9, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyDot, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1Key0, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyMinus, IntReader.Read(b, ref offset));
		// The letters are read A through Z, one read each, 26 in all, directly after Minus.
		SwitchBank.SixthSwitch(this.Cdu1KeyA, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyB, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyC, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyD, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyE, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyF, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyG, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyH, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyI, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyJ, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyK, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyL, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyM, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyN, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyO, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyP, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyQ, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyR, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyS, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyT, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyU, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyV, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyW, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyX, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyY, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyZ, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeySlash, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeySpace, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyOvfly, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu1KeyClear, IntReader.Read(b, ref offset));
		// The CDU2 section repeats the same 72 reads as CDU1 and begins 122 reads into the frame
		// (50 + 72).
		SwitchBank.SixthSwitch(this.Cdu2KeyLsk1L, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyLsk2L, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyLsk3L, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyLsk4L, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyLsk5L, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyLsk6L, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyLsk1R, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyLsk2R, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyLsk3R, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyLsk4R, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyLsk5R, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyLsk6R, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2BrightnessUp, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2BrightnessDown, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyDir, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyProg, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyPerf, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyInit, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyData, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyFpln, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyRadNav, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyFuelPred, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeySecFpln, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyAtcCom, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyMenu, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyAirport, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyArrowLeft, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyArrowUp, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyArrowRight, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyArrowDown, IntReader.Read(b, ref offset));
		// The CDU2 digits use the same 1 to 9, Dot, 0, Minus order as CDU1.
		SwitchBank.SixthSwitch(this.Cdu2Key1, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2Key2, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2Key3, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2Key4, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2Key5, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2Key6, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2Key7, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2Key8, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2Key9, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyDot, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2Key0, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyMinus, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyA, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyB, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyC, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyD, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyE, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyF, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyG, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyH, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyI, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyJ, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyK, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyL, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyM, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyN, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyO, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyP, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyQ, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyR, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyS, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyT, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyU, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyV, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyW, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyX, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyY, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyZ, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeySlash, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeySpace, IntReader.Read(b, ref offset));
		SwitchBank.SixthSwitch(this.Cdu2KeyOvfly, IntReader.Read(b, ref offset));
		// This is the 194th and last read. Nothing follows it in the frame as this method reads
		// it.
		SwitchBank.SixthSwitch(this.Cdu2KeyClear, IntReader.Read(b, ref offset));
		// Since offset started at 0, the returned value is the total length consumed. If
		// ValueReader advanced offset by v per call and IntReader by i, the result would be 10·v +
		// 184·i; with v = 4 and i = 1, for example, that is 40 + 184 = 224.
		return offset;
	}

	/// <summary>
	/// Every property carries exactly one DataRef tag with three arguments: a dotted key string, an
	/// integer and a bool. In this class, keys under system.switches all use 1, keys under
	/// system.encoders and system.analog all use -1, and the bool is false on every tag. The key is
	/// a literal, so renaming the property does not change it.
	/// </summary>
	[DataRef("system.switches.S_FCU_EFIS1_FD", 1, false)]
	internal NullableIntDataField FcuEfis1FdSwitch
	{
		// Each getter returns a readonly field, so it yields the same instance on every call for
		// the life of the panel. ParseFrame goes through these properties rather than the fields,
		// but reaches the same objects.
		get { return this.fcuEfis1FdSwitch; }
	}

	[DataRef("system.switches.S_FCU_EFIS1_LS", 1, false)]
	internal NullableIntDataField FcuEfis1LsSwitch
	{
		get { return this.fcuEfis1LsSwitch; }
	}

	[DataRef("system.switches.S_FCU_EFIS1_CSTR", 1, false)]
	internal NullableIntDataField FcuEfis1CstrSwitch
	{
		get { return this.fcuEfis1CstrSwitch; }
	}

	[DataRef("system.switches.S_FCU_EFIS1_WPT", 1, false)]
	internal NullableIntDataField FcuEfis1WptSwitch
	{
		get { return this.fcuEfis1WptSwitch; }
	}

	[DataRef("system.switches.S_FCU_EFIS1_VORD", 1, false)]
	internal NullableIntDataField FcuEfis1VordSwitch
	{
		get { return this.fcuEfis1VordSwitch; }
	}

	[DataRef("system.switches.S_FCU_EFIS1_NDB", 1, false)]
	internal NullableIntDataField FcuEfis1NdbSwitch
	{
		get { return this.fcuEfis1NdbSwitch; }
	}

	[DataRef("system.switches.S_FCU_EFIS1_ARPT", 1, false)]
	internal NullableIntDataField FcuEfis1ArptSwitch
	{
		get { return this.fcuEfis1ArptSwitch; }
	}

	/// <summary>
	/// The two baro switches of EFIS1 are tagged under system.switches like the other EFIS1
	/// switches. Only the baro encoder below uses system.encoders.
	/// </summary>
	[DataRef("system.switches.S_FCU_EFIS1_BARO_MODE", 1, false)]
	internal NullableIntDataField FcuEfis1BaroModeSwitch
	{
		get { return this.fcuEfis1BaroModeSwitch; }
	}

	[DataRef("system.switches.S_FCU_EFIS1_BARO_STD", 1, false)]
	internal NullableIntDataField FcuEfis1BaroStdSwitch
	{
		get { return this.fcuEfis1BaroStdSwitch; }
	}

	[DataRef("system.switches.S_FCU_EFIS1_NAV1", 1, false)]
	internal NullableIntDataField FcuEfis1Nav1Switch
	{
		get { return this.fcuEfis1Nav1Switch; }
	}

	[DataRef("system.switches.S_FCU_EFIS1_NAV2", 1, false)]
	internal NullableIntDataField FcuEfis1Nav2Switch
	{
		get { return this.fcuEfis1Nav2Switch; }
	}

	[DataRef("system.switches.S_FCU_EFIS1_ND_MODE", 1, false)]
	internal NullableIntDataField FcuEfis1NdModeSwitch
	{
		get { return this.fcuEfis1NdModeSwitch; }
	}

	[DataRef("system.switches.S_FCU_EFIS1_ND_ZOOM", 1, false)]
	internal NullableIntDataField FcuEfis1NdZoomSwitch
	{
		get { return this.fcuEfis1NdZoomSwitch; }
	}

	/// <summary>
	/// The EFIS1 baro encoder is the first encoder tag, with -1 where each switch tag has 1. In
	/// ParseFrame it is the very first value read, although it is declared after thirteen switches.
	/// </summary>
	[DataRef("system.encoders.E_FCU_EFIS1_BARO", -1, false)]
	internal NullableIntDataField FcuEfis1BaroEncoder
	{
		get { return this.fcuEfis1BaroEncoder; }
	}

	/// <summary>
	/// The EFIS2 properties mirror EFIS1 one for one. Each key differs only by EFIS2 in place of
	/// EFIS1.
	/// </summary>
	[DataRef("system.switches.S_FCU_EFIS2_FD", 1, false)]
	internal NullableIntDataField FcuEfis2FdSwitch
	{
		get { return this.fcuEfis2FdSwitch; }
	}

	[DataRef("system.switches.S_FCU_EFIS2_LS", 1, false)]
	internal NullableIntDataField FcuEfis2LsSwitch
	{
		get { return this.fcuEfis2LsSwitch; }
	}

	[DataRef("system.switches.S_FCU_EFIS2_CSTR", 1, false)]
	internal NullableIntDataField FcuEfis2CstrSwitch
	{
		get { return this.fcuEfis2CstrSwitch; }
	}

	[DataRef("system.switches.S_FCU_EFIS2_WPT", 1, false)]
	internal NullableIntDataField FcuEfis2WptSwitch
	{
		get { return this.fcuEfis2WptSwitch; }
	}

	[DataRef("system.switches.S_FCU_EFIS2_VORD", 1, false)]
	internal NullableIntDataField FcuEfis2VordSwitch
	{
		get { return this.fcuEfis2VordSwitch; }
	}

	[DataRef("system.switches.S_FCU_EFIS2_NDB", 1, false)]
	internal NullableIntDataField FcuEfis2NdbSwitch
	{
		get { return this.fcuEfis2NdbSwitch; }
	}

	[DataRef("system.switches.S_FCU_EFIS2_ARPT", 1, false)]
	internal NullableIntDataField FcuEfis2ArptSwitch
	{
		get { return this.fcuEfis2ArptSwitch; }
	}

	[DataRef("system.switches.S_FCU_EFIS2_BARO_MODE", 1, false)]
	internal NullableIntDataField FcuEfis2BaroModeSwitch
	{
		get { return this.fcuEfis2BaroModeSwitch; }
	}

	[DataRef("system.switches.S_FCU_EFIS2_BARO_STD", 1, false)]
	internal NullableIntDataField FcuEfis2BaroStdSwitch
	{
		get { return this.fcuEfis2BaroStdSwitch; }
	}

	[DataRef("system.switches.S_FCU_EFIS2_NAV1", 1, false)]
	internal NullableIntDataField FcuEfis2Nav1Switch
	{
		get { return this.fcuEfis2Nav1Switch; }
	}

	[DataRef("system.switches.S_FCU_EFIS2_NAV2", 1, false)]
	internal NullableIntDataField FcuEfis2Nav2Switch
	{
		get { return this.fcuEfis2Nav2Switch; }
	}

	[DataRef("system.switches.S_FCU_EFIS2_ND_MODE", 1, false)]
	internal NullableIntDataField FcuEfis2NdModeSwitch
	{
		get { return this.fcuEfis2NdModeSwitch; }
	}

	[DataRef("system.switches.S_FCU_EFIS2_ND_ZOOM", 1, false)]
	internal NullableIntDataField FcuEfis2NdZoomSwitch
	{
		get { return this.fcuEfis2NdZoomSwitch; }
	}

	/// <summary>
	/// The EFIS2 baro encoder is read second in the frame, directly after the EFIS1 baro encoder.
	/// </summary>
	[DataRef("system.encoders.E_FCU_EFIS2_BARO", -1, false)]
	internal NullableIntDataField FcuEfis2BaroEncoder
	{
		get { return this.fcuEfis2BaroEncoder; }
	}

	/// <summary>
	/// These fourteen FCU switch properties are all tagged under system.switches with 1 and false.
	/// In ParseFrame they are the 37th to 50th reads overall.
	/// </summary>
	[DataRef("system.switches.S_FCU_SPD_MACH", 1, false)]
	internal NullableIntDataField FcuSpdMachSwitch
	{
		get { return this.fcuSpdMachSwitch; }
	}

	[DataRef("system.switches.S_FCU_HDGVS_TRKFPA", 1, false)]
	internal NullableIntDataField FcuHdgvsTrkfpaSwitch
	{
		get { return this.fcuHdgvsTrkfpaSwitch; }
	}

	[DataRef("system.switches.S_FCU_METRIC_ALT", 1, false)]
	internal NullableIntDataField FcuMetricAltSwitch
	{
		get { return this.fcuMetricAltSwitch; }
	}

	[DataRef("system.switches.S_FCU_LOC", 1, false)]
	internal NullableIntDataField FcuLocSwitch
	{
		get { return this.fcuLocSwitch; }
	}

	[DataRef("system.switches.S_FCU_AP1", 1, false)]
	internal NullableIntDataField FcuAp1Switch
	{
		get { return this.fcuAp1Switch; }
	}

	[DataRef("system.switches.S_FCU_AP2", 1, false)]
	internal NullableIntDataField FcuAp2Switch
	{
		get { return this.fcuAp2Switch; }
	}

	[DataRef("system.switches.S_FCU_ATHR", 1, false)]
	internal NullableIntDataField FcuAthrSwitch
	{
		get { return this.fcuAthrSwitch; }
	}

	[DataRef("system.switches.S_FCU_EXPED", 1, false)]
	internal NullableIntDataField FcuExpedSwitch
	{
		get { return this.fcuExpedSwitch; }
	}

	[DataRef("system.switches.S_FCU_APPR", 1, false)]
	internal NullableIntDataField FcuApprSwitch
	{
		get { return this.fcuApprSwitch; }
	}

	[DataRef("system.switches.S_FCU_SPEED", 1, false)]
	internal NullableIntDataField FcuSpeedSwitch
	{
		get { return this.fcuSpeedSwitch; }
	}

	[DataRef("system.switches.S_FCU_HEADING", 1, false)]
	internal NullableIntDataField FcuHeadingSwitch
	{
		get { return this.fcuHeadingSwitch; }
	}

	[DataRef("system.switches.S_FCU_ALTITUDE_SCALE", 1, false)]
	internal NullableIntDataField FcuAltitudeScaleSwitch
	{
		get { return this.fcuAltitudeScaleSwitch; }
	}

	[DataRef("system.switches.S_FCU_ALTITUDE", 1, false)]
	internal NullableIntDataField FcuAltitudeSwitch
	{
		get { return this.fcuAltitudeSwitch; }
	}

	[DataRef("system.switches.S_FCU_VERTICAL_SPEED", 1, false)]
	internal NullableIntDataField FcuVerticalSpeedSwitch
	{
		get { return this.fcuVerticalSpeedSwitch; }
	}

	/// <summary>
	/// The altitude, heading and speed encoders are tagged with -1. In the frame they are the
	/// third, fourth and fifth values read.
	/// </summary>
	[DataRef("system.encoders.E_FCU_ALTITUDE", -1, false)]
	internal NullableIntDataField FcuAltitudeEncoder
	{
		get { return this.fcuAltitudeEncoder; }
	}

	[DataRef("system.encoders.E_FCU_HEADING", -1, false)]
	internal NullableIntDataField FcuHeadingEncoder
	{
		get { return this.fcuHeadingEncoder; }
	}

	[DataRef("system.encoders.E_FCU_SPEED", -1, false)]
	internal NullableIntDataField FcuSpeedEncoder
	{
		get { return this.fcuSpeedEncoder; }
	}

	/// <summary>
	/// Only two properties use the system.analog prefix: this one and FcuVsAnalog. Both are filled
	/// through the flagged path in ParseFrame, so they receive nothing in a frame whose flag for
	/// them is not 1.
	/// </summary>
	[DataRef("system.analog.A_FCU_SPEED", -1, false)]
	internal NullableIntDataField FcuSpeedAnalog
	{
		get { return this.fcuSpeedAnalog; }
	}

	/// <summary>
	/// The vertical-speed encoder is declared with the other encoders here, but in the frame it is
	/// read after the speed analog pair, as the eighth ValueReader value.
	/// </summary>
	[DataRef("system.encoders.E_FCU_VS", -1, false)]
	internal NullableIntDataField FcuVsEncoder
	{
		get { return this.fcuVsEncoder; }
	}

	[DataRef("system.analog.A_FCU_VS", -1, false)]
	internal NullableIntDataField FcuVsAnalog
	{
		get { return this.fcuVsAnalog; }
	}

	/// <summary>
	/// There are 72 CDU1 properties, all under system.switches with 1 and false, declared in the
	/// same order as the constructor and ParseFrame use.
	/// </summary>
	[DataRef("system.switches.S_CDU1_KEY_LSK1L", 1, false)]
	internal NullableIntDataField Cdu1KeyLsk1L
	{
		get { return this.cdu1KeyLsk1L; }
	}

	[DataRef("system.switches.S_CDU1_KEY_LSK2L", 1, false)]
	internal NullableIntDataField Cdu1KeyLsk2L
	{
		get { return this.cdu1KeyLsk2L; }
	}

	[DataRef("system.switches.S_CDU1_KEY_LSK3L", 1, false)]
	internal NullableIntDataField Cdu1KeyLsk3L
	{
		get { return this.cdu1KeyLsk3L; }
	}

	[DataRef("system.switches.S_CDU1_KEY_LSK4L", 1, false)]
	internal NullableIntDataField Cdu1KeyLsk4L
	{
		get { return this.cdu1KeyLsk4L; }
	}

	[DataRef("system.switches.S_CDU1_KEY_LSK5L", 1, false)]
	internal NullableIntDataField Cdu1KeyLsk5L
	{
		get { return this.cdu1KeyLsk5L; }
	}

	[DataRef("system.switches.S_CDU1_KEY_LSK6L", 1, false)]
	internal NullableIntDataField Cdu1KeyLsk6L
	{
		get { return this.cdu1KeyLsk6L; }
	}

	[DataRef("system.switches.S_CDU1_KEY_LSK1R", 1, false)]
	internal NullableIntDataField Cdu1KeyLsk1R
	{
		get { return this.cdu1KeyLsk1R; }
	}

	[DataRef("system.switches.S_CDU1_KEY_LSK2R", 1, false)]
	internal NullableIntDataField Cdu1KeyLsk2R
	{
		get { return this.cdu1KeyLsk2R; }
	}

	[DataRef("system.switches.S_CDU1_KEY_LSK3R", 1, false)]
	internal NullableIntDataField Cdu1KeyLsk3R
	{
		get { return this.cdu1KeyLsk3R; }
	}

	[DataRef("system.switches.S_CDU1_KEY_LSK4R", 1, false)]
	internal NullableIntDataField Cdu1KeyLsk4R
	{
		get { return this.cdu1KeyLsk4R; }
	}

	[DataRef("system.switches.S_CDU1_KEY_LSK5R", 1, false)]
	internal NullableIntDataField Cdu1KeyLsk5R
	{
		get { return this.cdu1KeyLsk5R; }
	}

	[DataRef("system.switches.S_CDU1_KEY_LSK6R", 1, false)]
	internal NullableIntDataField Cdu1KeyLsk6R
	{
		get { return this.cdu1KeyLsk6R; }
	}

	/// <summary>
	/// The brightness keys lack the KEY_ segment that the other 70 CDU1 keys have, but they are
	/// tagged with the same 1 and false.
	/// </summary>
	[DataRef("system.switches.S_CDU1_BRIGHTNESS_UP", 1, false)]
	internal NullableIntDataField Cdu1BrightnessUp
	{
		get { return this.cdu1BrightnessUp; }
	}

	[DataRef("system.switches.S_CDU1_BRIGHTNESS_DOWN", 1, false)]
	internal NullableIntDataField Cdu1BrightnessDown
	{
		get { return this.cdu1BrightnessDown; }
	}

	[DataRef("system.switches.S_CDU1_KEY_DIR", 1, false)]
	internal NullableIntDataField Cdu1KeyDir
	{
		get { return this.cdu1KeyDir; }
	}

	[DataRef("system.switches.S_CDU1_KEY_PROG", 1, false)]
	internal NullableIntDataField Cdu1KeyProg
	{
		get { return this.cdu1KeyProg; }
	}

	[DataRef("system.switches.S_CDU1_KEY_PERF", 1, false)]
	internal NullableIntDataField Cdu1KeyPerf
	{
		get { return this.cdu1KeyPerf; }
	}

	[DataRef("system.switches.S_CDU1_KEY_INIT", 1, false)]
	internal NullableIntDataField Cdu1KeyInit
	{
		get { return this.cdu1KeyInit; }
	}

	[DataRef("system.switches.S_CDU1_KEY_DATA", 1, false)]
	internal NullableIntDataField Cdu1KeyData
	{
		get { return this.cdu1KeyData; }
	}

	[DataRef("system.switches.S_CDU1_KEY_FPLN", 1, false)]
	internal NullableIntDataField Cdu1KeyFpln
	{
		get { return this.cdu1KeyFpln; }
	}

	[DataRef("system.switches.S_CDU1_KEY_RAD_NAV", 1, false)]
	internal NullableIntDataField Cdu1KeyRadNav
	{
		get { return this.cdu1KeyRadNav; }
	}

	[DataRef("system.switches.S_CDU1_KEY_FUEL_PRED", 1, false)]
	internal NullableIntDataField Cdu1KeyFuelPred
	{
		get { return this.cdu1KeyFuelPred; }
	}

	[DataRef("system.switches.S_CDU1_KEY_SEC_FPLN", 1, false)]
	internal NullableIntDataField Cdu1KeySecFpln
	{
		get { return this.cdu1KeySecFpln; }
	}

	[DataRef("system.switches.S_CDU1_KEY_ATC_COM", 1, false)]
	internal NullableIntDataField Cdu1KeyAtcCom
	{
		get { return this.cdu1KeyAtcCom; }
	}

	[DataRef("system.switches.S_CDU1_KEY_MENU", 1, false)]
	internal NullableIntDataField Cdu1KeyMenu
	{
		get { return this.cdu1KeyMenu; }
	}

	[DataRef("system.switches.S_CDU1_KEY_AIRPORT", 1, false)]
	internal NullableIntDataField Cdu1KeyAirport
	{
		get { return this.cdu1KeyAirport; }
	}

	/// <summary>
	/// The four arrow properties sit between the Airport key and the digit keys, matching their
	/// read position in the frame.
	/// </summary>
	[DataRef("system.switches.S_CDU1_KEY_ARROW_LEFT", 1, false)]
	internal NullableIntDataField Cdu1KeyArrowLeft
	{
		get { return this.cdu1KeyArrowLeft; }
	}

	[DataRef("system.switches.S_CDU1_KEY_ARROW_UP", 1, false)]
	internal NullableIntDataField Cdu1KeyArrowUp
	{
		get { return this.cdu1KeyArrowUp; }
	}

	[DataRef("system.switches.S_CDU1_KEY_ARROW_RIGHT", 1, false)]
	internal NullableIntDataField Cdu1KeyArrowRight
	{
		get { return this.cdu1KeyArrowRight; }
	}

	[DataRef("system.switches.S_CDU1_KEY_ARROW_DOWN", 1, false)]
	internal NullableIntDataField Cdu1KeyArrowDown
	{
		get { return this.cdu1KeyArrowDown; }
	}

	/// <summary>
	/// The digit properties are declared 1 to 9, then Dot, then 0, then Minus, the same sequence
	/// ParseFrame reads.
	/// </summary>
	[DataRef("system.switches.S_CDU1_KEY_1", 1, false)]
	internal NullableIntDataField Cdu1Key1
	{
		get { return this.cdu1Key1; }
	}

	[DataRef("system.switches.S_CDU1_KEY_2", 1, false)]
	internal NullableIntDataField Cdu1Key2
	{
		get { return this.cdu1Key2; }
	}

	[DataRef("system.switches.S_CDU1_KEY_3", 1, false)]
	internal NullableIntDataField Cdu1Key3
	{
		get { return this.cdu1Key3; }
	}

	[DataRef("system.switches.S_CDU1_KEY_4", 1, false)]
	internal NullableIntDataField Cdu1Key4
	{
		get { return this.cdu1Key4; }
	}

	[DataRef("system.switches.S_CDU1_KEY_5", 1, false)]
	internal NullableIntDataField Cdu1Key5
	{
		get { return this.cdu1Key5; }
	}

	[DataRef("system.switches.S_CDU1_KEY_6", 1, false)]
	internal NullableIntDataField Cdu1Key6
	{
		get { return this.cdu1Key6; }
	}

	[DataRef("system.switches.S_CDU1_KEY_7", 1, false)]
	internal NullableIntDataField Cdu1Key7
	{
		get { return this.cdu1Key7; }
	}

	[DataRef("system.switches.S_CDU1_KEY_8", 1, false)]
	internal NullableIntDataField Cdu1Key8
	{
		get { return this.cdu1Key8; }
	}

	[DataRef("system.switches.S_CDU1_KEY_9", 1, false)]
	internal NullableIntDataField Cdu1Key9
	{
		get { return this.cdu1Key9; }
	}

	[DataRef("system.switches.S_CDU1_KEY_DOT", 1, false)]
	internal NullableIntDataField Cdu1KeyDot
	{
		get { return this.cdu1KeyDot; }
	}

	[DataRef("system.switches.S_CDU1_KEY_0", 1, false)]
	internal NullableIntDataField Cdu1Key0
	{
		get { return this.cdu1Key0; }
	}

	[DataRef("system.switches.S_CDU1_KEY_MINUS", 1, false)]
	internal NullableIntDataField Cdu1KeyMinus
	{
		get { return this.cdu1KeyMinus; }
	}

	/// <summary>
	/// The letter properties run A to Z with keys ending in the letter itself. Together they are 26
	/// of CDU1's 72 entries.
	/// </summary>
	[DataRef("system.switches.S_CDU1_KEY_A", 1, false)]
	internal NullableIntDataField Cdu1KeyA
	{
		get { return this.cdu1KeyA; }
	}

	[DataRef("system.switches.S_CDU1_KEY_B", 1, false)]
	internal NullableIntDataField Cdu1KeyB
	{
		get { return this.cdu1KeyB; }
	}

	[DataRef("system.switches.S_CDU1_KEY_C", 1, false)]
	internal NullableIntDataField Cdu1KeyC
	{
		get { return this.cdu1KeyC; }
	}

	[DataRef("system.switches.S_CDU1_KEY_D", 1, false)]
	internal NullableIntDataField Cdu1KeyD
	{
		get { return this.cdu1KeyD; }
	}

	[DataRef("system.switches.S_CDU1_KEY_E", 1, false)]
	internal NullableIntDataField Cdu1KeyE
	{
		get { return this.cdu1KeyE; }
	}

	[DataRef("system.switches.S_CDU1_KEY_F", 1, false)]
	internal NullableIntDataField Cdu1KeyF
	{
		get { return this.cdu1KeyF; }
	}

	[DataRef("system.switches.S_CDU1_KEY_G", 1, false)]
	internal NullableIntDataField Cdu1KeyG
	{
		get { return this.cdu1KeyG; }
	}

	[DataRef("system.switches.S_CDU1_KEY_H", 1, false)]
	internal NullableIntDataField Cdu1KeyH
	{
		get { return this.cdu1KeyH; }
	}

	[DataRef("system.switches.S_CDU1_KEY_I", 1, false)]
	internal NullableIntDataField Cdu1KeyI
	{
		get { return this.cdu1KeyI; }
	}

	[DataRef("system.switches.S_CDU1_KEY_J", 1, false)]
	internal NullableIntDataField Cdu1KeyJ
	{
		get { return this.cdu1KeyJ; }
	}

	[DataRef("system.switches.S_CDU1_KEY_K", 1, false)]
	internal NullableIntDataField Cdu1KeyK
	{
		get { return this.cdu1KeyK; }
	}

	[DataRef("system.switches.S_CDU1_KEY_L", 1, false)]
	internal NullableIntDataField Cdu1KeyL
	{
		get { return this.cdu1KeyL; }
	}

	[DataRef("system.switches.S_CDU1_KEY_M", 1, false)]
	internal NullableIntDataField Cdu1KeyM
	{
		get { return this.cdu1KeyM; }
	}

	[DataRef("system.switches.S_CDU1_KEY_N", 1, false)]
	internal NullableIntDataField Cdu1KeyN
	{
		get { return this.cdu1KeyN; }
	}

	[DataRef("system.switches.S_CDU1_KEY_O", 1, false)]
	internal NullableIntDataField Cdu1KeyO
	{
		get { return this.cdu1KeyO; }
	}

	[DataRef("system.switches.S_CDU1_KEY_P", 1, false)]
	internal NullableIntDataField Cdu1KeyP
	{
		get { return this.cdu1KeyP; }
	}

	[DataRef("system.switches.S_CDU1_KEY_Q", 1, false)]
	internal NullableIntDataField Cdu1KeyQ
	{
		get { return this.cdu1KeyQ; }
	}

	[DataRef("system.switches.S_CDU1_KEY_R", 1, false)]
	internal NullableIntDataField Cdu1KeyR
	{
		get { return this.cdu1KeyR; }
	}

	[DataRef("system.switches.S_CDU1_KEY_S", 1, false)]
	internal NullableIntDataField Cdu1KeyS
	{
		get { return this.cdu1KeyS; }
	}

	[DataRef("system.switches.S_CDU1_KEY_T", 1, false)]
	internal NullableIntDataField Cdu1KeyT
	{
		get { return this.cdu1KeyT; }
	}

	[DataRef("system.switches.S_CDU1_KEY_U", 1, false)]
	internal NullableIntDataField Cdu1KeyU
	{
		get { return this.cdu1KeyU; }
	}

	[DataRef("system.switches.S_CDU1_KEY_V", 1, false)]
	internal NullableIntDataField Cdu1KeyV
	{
		get { return this.cdu1KeyV; }
	}

	[DataRef("system.switches.S_CDU1_KEY_W", 1, false)]
	internal NullableIntDataField Cdu1KeyW
	{
		get { return this.cdu1KeyW; }
	}

	[DataRef("system.switches.S_CDU1_KEY_X", 1, false)]
	internal NullableIntDataField Cdu1KeyX
	{
		get { return this.cdu1KeyX; }
	}

	[DataRef("system.switches.S_CDU1_KEY_Y", 1, false)]
	internal NullableIntDataField Cdu1KeyY
	{
		get { return this.cdu1KeyY; }
	}

	[DataRef("system.switches.S_CDU1_KEY_Z", 1, false)]
	internal NullableIntDataField Cdu1KeyZ
	{
		get { return this.cdu1KeyZ; }
	}

	/// <summary>
	/// Slash, Space, Ovfly and Clear close the CDU1 list. Clear is the 122nd value read in the
	/// frame.
	/// </summary>
	[DataRef("system.switches.S_CDU1_KEY_SLASH", 1, false)]
	internal NullableIntDataField Cdu1KeySlash
	{
		get { return this.cdu1KeySlash; }
	}

	[DataRef("system.switches.S_CDU1_KEY_SPACE", 1, false)]
	internal NullableIntDataField Cdu1KeySpace
	{
		get { return this.cdu1KeySpace; }
	}

	[DataRef("system.switches.S_CDU1_KEY_OVFLY", 1, false)]
	internal NullableIntDataField Cdu1KeyOvfly
	{
		get { return this.cdu1KeyOvfly; }
	}

	[DataRef("system.switches.S_CDU1_KEY_CLEAR", 1, false)]
	internal NullableIntDataField Cdu1KeyClear
	{
		get { return this.cdu1KeyClear; }
	}

	/// <summary>
	/// The CDU2 properties repeat the CDU1 list with CDU2 in each key and name.
	/// </summary>
	[DataRef("system.switches.S_CDU2_KEY_LSK1L", 1, false)]
	internal NullableIntDataField Cdu2KeyLsk1L
	{
		get { return this.cdu2KeyLsk1L; }
	}

	[DataRef("system.switches.S_CDU2_KEY_LSK2L", 1, false)]
	internal NullableIntDataField Cdu2KeyLsk2L
	{
		get { return this.cdu2KeyLsk2L; }
	}

	[DataRef("system.switches.S_CDU2_KEY_LSK3L", 1, false)]
	internal NullableIntDataField Cdu2KeyLsk3L
	{
		get { return this.cdu2KeyLsk3L; }
	}

	[DataRef("system.switches.S_CDU2_KEY_LSK4L", 1, false)]
	internal NullableIntDataField Cdu2KeyLsk4L
	{
		get { return this.cdu2KeyLsk4L; }
	}

	[DataRef("system.switches.S_CDU2_KEY_LSK5L", 1, false)]
	internal NullableIntDataField Cdu2KeyLsk5L
	{
		get { return this.cdu2KeyLsk5L; }
	}

	[DataRef("system.switches.S_CDU2_KEY_LSK6L", 1, false)]
	internal NullableIntDataField Cdu2KeyLsk6L
	{
		get { return this.cdu2KeyLsk6L; }
	}

	[DataRef("system.switches.S_CDU2_KEY_LSK1R", 1, false)]
	internal NullableIntDataField Cdu2KeyLsk1R
	{
		get { return this.cdu2KeyLsk1R; }
	}

	[DataRef("system.switches.S_CDU2_KEY_LSK2R", 1, false)]
	internal NullableIntDataField Cdu2KeyLsk2R
	{
		get { return this.cdu2KeyLsk2R; }
	}

	[DataRef("system.switches.S_CDU2_KEY_LSK3R", 1, false)]
	internal NullableIntDataField Cdu2KeyLsk3R
	{
		get { return this.cdu2KeyLsk3R; }
	}

	[DataRef("system.switches.S_CDU2_KEY_LSK4R", 1, false)]
	internal NullableIntDataField Cdu2KeyLsk4R
	{
		get { return this.cdu2KeyLsk4R; }
	}

	[DataRef("system.switches.S_CDU2_KEY_LSK5R", 1, false)]
	internal NullableIntDataField Cdu2KeyLsk5R
	{
		get { return this.cdu2KeyLsk5R; }
	}

	[DataRef("system.switches.S_CDU2_KEY_LSK6R", 1, false)]
	internal NullableIntDataField Cdu2KeyLsk6R
	{
		get { return this.cdu2KeyLsk6R; }
	}

	/// <summary>
	/// The CDU2 brightness keys also lack the KEY_ segment, as on CDU1.
	/// </summary>
	[DataRef("system.switches.S_CDU2_BRIGHTNESS_UP", 1, false)]
	internal NullableIntDataField Cdu2BrightnessUp
	{
		get { return this.cdu2BrightnessUp; }
	}

	[DataRef("system.switches.S_CDU2_BRIGHTNESS_DOWN", 1, false)]
	internal NullableIntDataField Cdu2BrightnessDown
	{
		get { return this.cdu2BrightnessDown; }
	}

	[DataRef("system.switches.S_CDU2_KEY_DIR", 1, false)]
	internal NullableIntDataField Cdu2KeyDir
	{
		get { return this.cdu2KeyDir; }
	}

	[DataRef("system.switches.S_CDU2_KEY_PROG", 1, false)]
	internal NullableIntDataField Cdu2KeyProg
	{
		get { return this.cdu2KeyProg; }
	}

	[DataRef("system.switches.S_CDU2_KEY_PERF", 1, false)]
	internal NullableIntDataField Cdu2KeyPerf
	{
		get { return this.cdu2KeyPerf; }
	}

	[DataRef("system.switches.S_CDU2_KEY_INIT", 1, false)]
	internal NullableIntDataField Cdu2KeyInit
	{
		get { return this.cdu2KeyInit; }
	}

	[DataRef("system.switches.S_CDU2_KEY_DATA", 1, false)]
	internal NullableIntDataField Cdu2KeyData
	{
		get { return this.cdu2KeyData; }
	}

	[DataRef("system.switches.S_CDU2_KEY_FPLN", 1, false)]
	internal NullableIntDataField Cdu2KeyFpln
	{
		get { return this.cdu2KeyFpln; }
	}

	[DataRef("system.switches.S_CDU2_KEY_RAD_NAV", 1, false)]
	internal NullableIntDataField Cdu2KeyRadNav
	{
		get { return this.cdu2KeyRadNav; }
	}

	[DataRef("system.switches.S_CDU2_KEY_FUEL_PRED", 1, false)]
	internal NullableIntDataField Cdu2KeyFuelPred
	{
		get { return this.cdu2KeyFuelPred; }
	}

	[DataRef("system.switches.S_CDU2_KEY_SEC_FPLN", 1, false)]
	internal NullableIntDataField Cdu2KeySecFpln
	{
		get { return this.cdu2KeySecFpln; }
	}

	[DataRef("system.switches.S_CDU2_KEY_ATC_COM", 1, false)]
	internal NullableIntDataField Cdu2KeyAtcCom
	{
		get { return this.cdu2KeyAtcCom; }
	}

	[DataRef("system.switches.S_CDU2_KEY_MENU", 1, false)]
	internal NullableIntDataField Cdu2KeyMenu
	{
		get { return this.cdu2KeyMenu; }
	}

	[DataRef("system.switches.S_CDU2_KEY_AIRPORT", 1, false)]
	internal NullableIntDataField Cdu2KeyAirport
	{
		get { return this.cdu2KeyAirport; }
	}

	[DataRef("system.switches.S_CDU2_KEY_ARROW_LEFT", 1, false)]
	internal NullableIntDataField Cdu2KeyArrowLeft
	{
		get { return this.cdu2KeyArrowLeft; }
	}

	[DataRef("system.switches.S_CDU2_KEY_ARROW_UP", 1, false)]
	internal NullableIntDataField Cdu2KeyArrowUp
	{
		get { return this.cdu2KeyArrowUp; }
	}

	[DataRef("system.switches.S_CDU2_KEY_ARROW_RIGHT", 1, false)]
	internal NullableIntDataField Cdu2KeyArrowRight
	{
		get { return this.cdu2KeyArrowRight; }
	}

	[DataRef("system.switches.S_CDU2_KEY_ARROW_DOWN", 1, false)]
	internal NullableIntDataField Cdu2KeyArrowDown
	{
		get { return this.cdu2KeyArrowDown; }
	}

	/// <summary>
	/// The CDU2 digits keep the 1 to 9, Dot, 0, Minus order.
	/// </summary>
	[DataRef("system.switches.S_CDU2_KEY_1", 1, false)]
	internal NullableIntDataField Cdu2Key1
	{
		get { return this.cdu2Key1; }
	}

	[DataRef("system.switches.S_CDU2_KEY_2", 1, false)]
	internal NullableIntDataField Cdu2Key2
	{
		get { return this.cdu2Key2; }
	}

	[DataRef("system.switches.S_CDU2_KEY_3", 1, false)]
	internal NullableIntDataField Cdu2Key3
	{
		get { return this.cdu2Key3; }
	}

	[DataRef("system.switches.S_CDU2_KEY_4", 1, false)]
	internal NullableIntDataField Cdu2Key4
	{
		get { return this.cdu2Key4; }
	}

	[DataRef("system.switches.S_CDU2_KEY_5", 1, false)]
	internal NullableIntDataField Cdu2Key5
	{
		get { return this.cdu2Key5; }
	}

	[DataRef("system.switches.S_CDU2_KEY_6", 1, false)]
	internal NullableIntDataField Cdu2Key6
	{
		get { return this.cdu2Key6; }
	}

	[DataRef("system.switches.S_CDU2_KEY_7", 1, false)]
	internal NullableIntDataField Cdu2Key7
	{
		get { return this.cdu2Key7; }
	}

	[DataRef("system.switches.S_CDU2_KEY_8", 1, false)]
	internal NullableIntDataField Cdu2Key8
	{
		get { return this.cdu2Key8; }
	}

	[DataRef("system.switches.S_CDU2_KEY_9", 1, false)]
	internal NullableIntDataField Cdu2Key9
	{
		get { return this.cdu2Key9; }
	}

	[DataRef("system.switches.S_CDU2_KEY_DOT", 1, false)]
	internal NullableIntDataField Cdu2KeyDot
	{
		get { return this.cdu2KeyDot; }
	}

	[DataRef("system.switches.S_CDU2_KEY_0", 1, false)]
	internal NullableIntDataField Cdu2Key0
	{
		get { return this.cdu2Key0; }
	}

	[DataRef("system.switches.S_CDU2_KEY_MINUS", 1, false)]
	internal NullableIntDataField Cdu2KeyMinus
	{
		get { return this.cdu2KeyMinus; }
	}

	[DataRef("system.switches.S_CDU2_KEY_A", 1, false)]
	internal NullableIntDataField Cdu2KeyA
	{
		get { return this.cdu2KeyA; }
	}

	[DataRef("system.switches.S_CDU2_KEY_B", 1, false)]
	internal NullableIntDataField Cdu2KeyB
	{
		get { return this.cdu2KeyB; }
	}

	[DataRef("system.switches.S_CDU2_KEY_C", 1, false)]
	internal NullableIntDataField Cdu2KeyC
	{
		get { return this.cdu2KeyC; }
	}

	[DataRef("system.switches.S_CDU2_KEY_D", 1, false)]
	internal NullableIntDataField Cdu2KeyD
	{
		get { return this.cdu2KeyD; }
	}

	[DataRef("system.switches.S_CDU2_KEY_E", 1, false)]
	internal NullableIntDataField Cdu2KeyE
	{
		get { return this.cdu2KeyE; }
	}

	[DataRef("system.switches.S_CDU2_KEY_F", 1, false)]
	internal NullableIntDataField Cdu2KeyF
	{
		get { return this.cdu2KeyF; }
	}

	[DataRef("system.switches.S_CDU2_KEY_G", 1, false)]
	internal NullableIntDataField Cdu2KeyG
	{
		get { return this.cdu2KeyG; }
	}

	[DataRef("system.switches.S_CDU2_KEY_H", 1, false)]
	internal NullableIntDataField Cdu2KeyH
	{
		get { return this.cdu2KeyH; }
	}

	[DataRef("system.switches.S_CDU2_KEY_I", 1, false)]
	internal NullableIntDataField Cdu2KeyI
	{
		get { return this.cdu2KeyI; }
	}

	[DataRef("system.switches.S_CDU2_KEY_J", 1, false)]
	internal NullableIntDataField Cdu2KeyJ
	{
		get { return this.cdu2KeyJ; }
	}

	[DataRef("system.switches.S_CDU2_KEY_K", 1, false)]
	internal NullableIntDataField Cdu2KeyK
	{
		get { return this.cdu2KeyK; }
	}

	[DataRef("system.switches.S_CDU2_KEY_L", 1, false)]
	internal NullableIntDataField Cdu2KeyL
	{
		get { return this.cdu2KeyL; }
	}

	[DataRef("system.switches.S_CDU2_KEY_M", 1, false)]
	internal NullableIntDataField Cdu2KeyM
	{
		get { return this.cdu2KeyM; }
	}

	[DataRef("system.switches.S_CDU2_KEY_N", 1, false)]
	internal NullableIntDataField Cdu2KeyN
	{
		get { return this.cdu2KeyN; }
	}

	[DataRef("system.switches.S_CDU2_KEY_O", 1, false)]
	internal NullableIntDataField Cdu2KeyO
	{
		get { return this.cdu2KeyO; }
	}

	[DataRef("system.switches.S_CDU2_KEY_P", 1, false)]
	internal NullableIntDataField Cdu2KeyP
	{
		get { return this.cdu2KeyP; }
	}

	[DataRef("system.switches.S_CDU2_KEY_Q", 1, false)]
	internal NullableIntDataField Cdu2KeyQ
	{
		get { return this.cdu2KeyQ; }
	}

	[DataRef("system.switches.S_CDU2_KEY_R", 1, false)]
	internal NullableIntDataField Cdu2KeyR
	{
		get { return this.cdu2KeyR; }
	}

	[DataRef("system.switches.S_CDU2_KEY_S", 1, false)]
	internal NullableIntDataField Cdu2KeyS
	{
		get { return this.cdu2KeyS; }
	}

	[DataRef("system.switches.S_CDU2_KEY_T", 1, false)]
	internal NullableIntDataField Cdu2KeyT
	{
		get { return this.cdu2KeyT; }
	}

	[DataRef("system.switches.S_CDU2_KEY_U", 1, false)]
	internal NullableIntDataField Cdu2KeyU
	{
		get { return this.cdu2KeyU; }
	}

	[DataRef("system.switches.S_CDU2_KEY_V", 1, false)]
	internal NullableIntDataField Cdu2KeyV
	{
		get { return this.cdu2KeyV; }
	}

	[DataRef("system.switches.S_CDU2_KEY_W", 1, false)]
	internal NullableIntDataField Cdu2KeyW
	{
		get { return this.cdu2KeyW; }
	}

	[DataRef("system.switches.S_CDU2_KEY_X", 1, false)]
	internal NullableIntDataField Cdu2KeyX
	{
		get { return this.cdu2KeyX; }
	}

	[DataRef("system.switches.S_CDU2_KEY_Y", 1, false)]
	internal NullableIntDataField Cdu2KeyY
	{
		get { return this.cdu2KeyY; }
	}

	[DataRef("system.switches.S_CDU2_KEY_Z", 1, false)]
	internal NullableIntDataField Cdu2KeyZ
	{
		get { return this.cdu2KeyZ; }
	}

	[DataRef("system.switches.S_CDU2_KEY_SLASH", 1, false)]
	internal NullableIntDataField Cdu2KeySlash
	{
		get { return this.cdu2KeySlash; }
	}

	[DataRef("system.switches.S_CDU2_KEY_SPACE", 1, false)]
	internal NullableIntDataField Cdu2KeySpace
	{
		get { return this.cdu2KeySpace; }
	}

	[DataRef("system.switches.S_CDU2_KEY_OVFLY", 1, false)]
	internal NullableIntDataField Cdu2KeyOvfly
	{
		get { return this.cdu2KeyOvfly; }
	}

	/// <summary>
	/// This is the last tagged property and the binding for the final read in ParseFrame.
	/// </summary>
	[DataRef("system.switches.S_CDU2_KEY_CLEAR", 1, false)]
	internal NullableIntDataField Cdu2KeyClear
	{
		get { return this.cdu2KeyClear; }
	}

	/// <summary>
	/// There is one backing field per property, declared in the same order as the constructor
	/// assigns them. Being readonly, each can be set only during construction. ParseFrame never
	/// assigns these fields; it passes the existing instances to SwitchBank.
	/// </summary>
	private readonly NullableIntDataField fcuEfis1FdSwitch;
	private readonly NullableIntDataField fcuEfis1LsSwitch;
	private readonly NullableIntDataField fcuEfis1CstrSwitch;
	private readonly NullableIntDataField fcuEfis1WptSwitch;
	private readonly NullableIntDataField fcuEfis1VordSwitch;
	private readonly NullableIntDataField fcuEfis1NdbSwitch;
	private readonly NullableIntDataField fcuEfis1ArptSwitch;
	private readonly NullableIntDataField fcuEfis1BaroModeSwitch;
	private readonly NullableIntDataField fcuEfis1BaroStdSwitch;
	private readonly NullableIntDataField fcuEfis1Nav1Switch;
	private readonly NullableIntDataField fcuEfis1Nav2Switch;
	private readonly NullableIntDataField fcuEfis1NdModeSwitch;
	private readonly NullableIntDataField fcuEfis1NdZoomSwitch;
	/// <summary>
	/// This field is declared among the EFIS1 switches but read first in the frame, so its position
	/// here has no effect on parsing.
	/// </summary>
	private readonly NullableIntDataField fcuEfis1BaroEncoder;
	private readonly NullableIntDataField fcuEfis2FdSwitch;
	private readonly NullableIntDataField fcuEfis2LsSwitch;
	private readonly NullableIntDataField fcuEfis2CstrSwitch;
	private readonly NullableIntDataField fcuEfis2WptSwitch;
	private readonly NullableIntDataField fcuEfis2VordSwitch;
	private readonly NullableIntDataField fcuEfis2NdbSwitch;
	private readonly NullableIntDataField fcuEfis2ArptSwitch;
	private readonly NullableIntDataField fcuEfis2BaroModeSwitch;
	private readonly NullableIntDataField fcuEfis2BaroStdSwitch;
	private readonly NullableIntDataField fcuEfis2Nav1Switch;
	private readonly NullableIntDataField fcuEfis2Nav2Switch;
	private readonly NullableIntDataField fcuEfis2NdModeSwitch;
	private readonly NullableIntDataField fcuEfis2NdZoomSwitch;
	private readonly NullableIntDataField fcuEfis2BaroEncoder;
	private readonly NullableIntDataField fcuSpdMachSwitch;
	private readonly NullableIntDataField fcuHdgvsTrkfpaSwitch;
	private readonly NullableIntDataField fcuMetricAltSwitch;
	private readonly NullableIntDataField fcuLocSwitch;
	private readonly NullableIntDataField fcuAp1Switch;
	private readonly NullableIntDataField fcuAp2Switch;
	private readonly NullableIntDataField fcuAthrSwitch;
	private readonly NullableIntDataField fcuExpedSwitch;
	private readonly NullableIntDataField fcuApprSwitch;
	private readonly NullableIntDataField fcuSpeedSwitch;
	private readonly NullableIntDataField fcuHeadingSwitch;
	private readonly NullableIntDataField fcuAltitudeScaleSwitch;
	private readonly NullableIntDataField fcuAltitudeSwitch;
	private readonly NullableIntDataField fcuVerticalSpeedSwitch;
	/// <summary>
	/// The altitude, heading and speed encoder fields are grouped with the vertical-speed encoder
	/// and the two analog fields at the end of the FCU block.
	/// </summary>
	private readonly NullableIntDataField fcuAltitudeEncoder;
	private readonly NullableIntDataField fcuHeadingEncoder;
	private readonly NullableIntDataField fcuSpeedEncoder;
	/// <summary>
	/// The two analog fields are the only ones that can go through a frame without being handed a
	/// value, whenever the matching flag is not 1.
	/// </summary>
	private readonly NullableIntDataField fcuSpeedAnalog;
	private readonly NullableIntDataField fcuVsEncoder;
	private readonly NullableIntDataField fcuVsAnalog;
	/// <summary>
	/// The 72 CDU1 fields are declared in the same sequence as their properties.
	/// </summary>
	private readonly NullableIntDataField cdu1KeyLsk1L;
	private readonly NullableIntDataField cdu1KeyLsk2L;
	private readonly NullableIntDataField cdu1KeyLsk3L;
	private readonly NullableIntDataField cdu1KeyLsk4L;
	private readonly NullableIntDataField cdu1KeyLsk5L;
	private readonly NullableIntDataField cdu1KeyLsk6L;
	private readonly NullableIntDataField cdu1KeyLsk1R;
	private readonly NullableIntDataField cdu1KeyLsk2R;
	private readonly NullableIntDataField cdu1KeyLsk3R;
	private readonly NullableIntDataField cdu1KeyLsk4R;
	private readonly NullableIntDataField cdu1KeyLsk5R;
	private readonly NullableIntDataField cdu1KeyLsk6R;
	private readonly NullableIntDataField cdu1BrightnessUp;
	private readonly NullableIntDataField cdu1BrightnessDown;
	private readonly NullableIntDataField cdu1KeyDir;
	private readonly NullableIntDataField cdu1KeyProg;
	private readonly NullableIntDataField cdu1KeyPerf;
	private readonly NullableIntDataField cdu1KeyInit;
	private readonly NullableIntDataField cdu1KeyData;
	private readonly NullableIntDataField cdu1KeyFpln;
	private readonly NullableIntDataField cdu1KeyRadNav;
	private readonly NullableIntDataField cdu1KeyFuelPred;
	private readonly NullableIntDataField cdu1KeySecFpln;
	private readonly NullableIntDataField cdu1KeyAtcCom;
	private readonly NullableIntDataField cdu1KeyMenu;
	private readonly NullableIntDataField cdu1KeyAirport;
	private readonly NullableIntDataField cdu1KeyArrowLeft;
	private readonly NullableIntDataField cdu1KeyArrowUp;
	private readonly NullableIntDataField cdu1KeyArrowRight;
	private readonly NullableIntDataField cdu1KeyArrowDown;
	private readonly NullableIntDataField cdu1Key1;
	private readonly NullableIntDataField cdu1Key2;
	private readonly NullableIntDataField cdu1Key3;
	private readonly NullableIntDataField cdu1Key4;
	private readonly NullableIntDataField cdu1Key5;
	private readonly NullableIntDataField cdu1Key6;
	private readonly NullableIntDataField cdu1Key7;
	private readonly NullableIntDataField cdu1Key8;
	private readonly NullableIntDataField cdu1Key9;
	private readonly NullableIntDataField cdu1KeyDot;
	private readonly NullableIntDataField cdu1Key0;
	private readonly NullableIntDataField cdu1KeyMinus;
	private readonly NullableIntDataField cdu1KeyA;
	private readonly NullableIntDataField cdu1KeyB;
	private readonly NullableIntDataField cdu1KeyC;
	private readonly NullableIntDataField cdu1KeyD;
	private readonly NullableIntDataField cdu1KeyE;
	private readonly NullableIntDataField cdu1KeyF;
	private readonly NullableIntDataField cdu1KeyG;
	private readonly NullableIntDataField cdu1KeyH;
	private readonly NullableIntDataField cdu1KeyI;
	private readonly NullableIntDataField cdu1KeyJ;
	private readonly NullableIntDataField cdu1KeyK;
	private readonly NullableIntDataField cdu1KeyL;
	private readonly NullableIntDataField cdu1KeyM;
	private readonly NullableIntDataField cdu1KeyN;
	private readonly NullableIntDataField cdu1KeyO;
	private readonly NullableIntDataField cdu1KeyP;
	private readonly NullableIntDataField cdu1KeyQ;
	private readonly NullableIntDataField cdu1KeyR;
	private readonly NullableIntDataField cdu1KeyS;
	private readonly NullableIntDataField cdu1KeyT;
	private readonly NullableIntDataField cdu1KeyU;
	private readonly NullableIntDataField cdu1KeyV;
	private readonly NullableIntDataField cdu1KeyW;
	private readonly NullableIntDataField cdu1KeyX;
	private readonly NullableIntDataField cdu1KeyY;
	private readonly NullableIntDataField cdu1KeyZ;
	private readonly NullableIntDataField cdu1KeySlash;
	private readonly NullableIntDataField cdu1KeySpace;
	private readonly NullableIntDataField cdu1KeyOvfly;
	private readonly NullableIntDataField cdu1KeyClear;
	/// <summary>
	/// The 72 CDU2 fields are declared in the same sequence as CDU1.
	/// </summary>
	private readonly NullableIntDataField cdu2KeyLsk1L;
	private readonly NullableIntDataField cdu2KeyLsk2L;
	private readonly NullableIntDataField cdu2KeyLsk3L;
	private readonly NullableIntDataField cdu2KeyLsk4L;
	private readonly NullableIntDataField cdu2KeyLsk5L;
	private readonly NullableIntDataField cdu2KeyLsk6L;
	private readonly NullableIntDataField cdu2KeyLsk1R;
	private readonly NullableIntDataField cdu2KeyLsk2R;
	private readonly NullableIntDataField cdu2KeyLsk3R;
	private readonly NullableIntDataField cdu2KeyLsk4R;
	private readonly NullableIntDataField cdu2KeyLsk5R;
	private readonly NullableIntDataField cdu2KeyLsk6R;
	private readonly NullableIntDataField cdu2BrightnessUp;
	private readonly NullableIntDataField cdu2BrightnessDown;
	private readonly NullableIntDataField cdu2KeyDir;
	private readonly NullableIntDataField cdu2KeyProg;
	private readonly NullableIntDataField cdu2KeyPerf;
	private readonly NullableIntDataField cdu2KeyInit;
	private readonly NullableIntDataField cdu2KeyData;
	private readonly NullableIntDataField cdu2KeyFpln;
	private readonly NullableIntDataField cdu2KeyRadNav;
	private readonly NullableIntDataField cdu2KeyFuelPred;
	private readonly NullableIntDataField cdu2KeySecFpln;
	private readonly NullableIntDataField cdu2KeyAtcCom;
	private readonly NullableIntDataField cdu2KeyMenu;
	private readonly NullableIntDataField cdu2KeyAirport;
	private readonly NullableIntDataField cdu2KeyArrowLeft;
	private readonly NullableIntDataField cdu2KeyArrowUp;
	private readonly NullableIntDataField cdu2KeyArrowRight;
	private readonly NullableIntDataField cdu2KeyArrowDown;
	private readonly NullableIntDataField cdu2Key1;
	private readonly NullableIntDataField cdu2Key2;
	private readonly NullableIntDataField cdu2Key3;
	private readonly NullableIntDataField cdu2Key4;
	private readonly NullableIntDataField cdu2Key5;
	private readonly NullableIntDataField cdu2Key6;
	private readonly NullableIntDataField cdu2Key7;
	private readonly NullableIntDataField cdu2Key8;
	private readonly NullableIntDataField cdu2Key9;
	private readonly NullableIntDataField cdu2KeyDot;
	private readonly NullableIntDataField cdu2Key0;
	private readonly NullableIntDataField cdu2KeyMinus;
	private readonly NullableIntDataField cdu2KeyA;
	private readonly NullableIntDataField cdu2KeyB;
	private readonly NullableIntDataField cdu2KeyC;
	private readonly NullableIntDataField cdu2KeyD;
	private readonly NullableIntDataField cdu2KeyE;
	private readonly NullableIntDataField cdu2KeyF;
	private readonly NullableIntDataField cdu2KeyG;
	private readonly NullableIntDataField cdu2KeyH;
	private readonly NullableIntDataField cdu2KeyI;
	private readonly NullableIntDataField cdu2KeyJ;
	private readonly NullableIntDataField cdu2KeyK;
	private readonly NullableIntDataField cdu2KeyL;
	private readonly NullableIntDataField cdu2KeyM;
	private readonly NullableIntDataField cdu2KeyN;
	private readonly NullableIntDataField cdu2KeyO;
	private readonly NullableIntDataField cdu2KeyP;
	private readonly NullableIntDataField cdu2KeyQ;
	private readonly NullableIntDataField cdu2KeyR;
	private readonly NullableIntDataField cdu2KeyS;
	private readonly NullableIntDataField cdu2KeyT;
	private readonly NullableIntDataField cdu2KeyU;
	private readonly NullableIntDataField cdu2KeyV;
	private readonly NullableIntDataField cdu2KeyW;
	private readonly NullableIntDataField cdu2KeyX;
	private readonly NullableIntDataField cdu2KeyY;
	private readonly NullableIntDataField cdu2KeyZ;
	private readonly NullableIntDataField cdu2KeySlash;
	private readonly NullableIntDataField cdu2KeySpace;
	private readonly NullableIntDataField cdu2KeyOvfly;
	/// <summary>
	/// Each control appears in four places: a field here, its assignment in the constructor, a
	/// tagged property, and a read in ParseFrame. If the read is left out, the binding is never
	/// handed a value. If the read is placed at the wrong position, every later read in the frame
	/// lands on the wrong binding.
	/// </summary>
	private readonly NullableIntDataField cdu2KeyClear;
}
