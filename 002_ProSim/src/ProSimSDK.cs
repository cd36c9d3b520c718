/*
 * Links a ProSim connection to the DataReceiver base class. The constructor creates the connection
 * and hands it three callbacks. OnConnected binds each data reference the connection describes to
 * a binding on one of two readers. OnDataAvailable waits until every valid tick binding reports
 * connectedSynced, fires the sync handler once, and then passes each correctly sized buffer to the
 * data handler. OnConnectionLost clears both flags and schedules ConnectLoop. The attribute
 * classes turn a constructor key into an integer that GetHashCode returns, and the sealed holder
 * classes expose static fields, tagged with those attributes, that the link invokes.
 */
using System;
using System.Collections.Generic;
using ProSimSDK;

/// <summary>
/// isReady, isSynchronized, hostAddress, syncHandler and dataHandler are used here but not declared
/// here. isReady gates all data handling, and isSynchronized gates the one-time sync notification.
/// </summary>
internal class ProSimDataLink : DataReceiver {
  /// <summary>
  /// Created once in the constructor and kept for the life of the link. After a connection loss,
  /// ConnectLoop re-enables this same object rather than creating a new one.
  /// </summary>
  private readonly ProSimConnect connection;

  /// <summary>
  /// Static, so every instance shares it. Each OnConnected replaces it, and OnDataAvailable reads
  /// whichever reader the most recent connect created.
  /// </summary>
  private static TickValueReader tickReader;

  /// <summary>
  /// Static and null until the first OnConnected runs. Until then ComputeLength returns 0 for any
  /// input.
  /// </summary>
  private static FallbackValueReader fallbackReader;

  /// <summary>
  /// host, onData and onSynchronized go straight to the base class. The callbacks are wired only
  /// after the connection object exists.
  /// </summary>
  internal ProSimDataLink(
    string host,
    Action<byte[], int> onData,
    Action onSynchronized
  ) : base(host, onData, onSynchronized) {
    // The connection must exist before the next three calls, because each of them is given it.
    connection = (ProSimConnect)SimFactories.ConnectionCreator.Invoke();
    // Hands the connection a delegate to OnConnected. The next two lines do the same for
    // OnConnectionLost and OnDataAvailable, each through a different Processor field.
    Processor.ProcessorEpsilon.Invoke(connection, new ProSimConnect.connectionChangedDelegate(this.OnConnected));
    Processor.ProcessorZeta.Invoke(connection, new ProSimConnect.connectionChangedDelegate(this.OnConnectionLost));
    Processor.ProcessorEta.Invoke(connection, new ProSimConnect.connectionChangedDelegate(this.OnDataAvailable));
  }

  /// <summary>
  /// Passes this link to FormatterEpsilon and does nothing else itself.
  /// </summary>
  internal override void Activate() {
    Formatter.FormatterEpsilon.Invoke(this);
  }

  /// <summary>
  /// Returns 0 when there is no fallback reader or when length differs from the reader's size
  /// accessor. Otherwise it returns EncoderSecondary's result on buffer plus the reader's offset
  /// accessor. For example, with a size of N, a length of N gives encoder result plus offset, and a
  /// length of N+1 gives 0. A result of 0 therefore cannot tell "no reader" apart from "wrong
  /// length".
  /// </summary>
  internal override int ComputeLength(byte[] buffer, int length) {
    if (fallbackReader != null) {
      if (length != DataRefAccessors.DataRefSizeAccessor.Invoke(fallbackReader)) {
        return 0;
      }

      return Encoder.EncoderSecondary.Invoke(fallbackReader, buffer) + DataRefAccessors.DataRefOffsetAccessor.Invoke(fallbackReader);
    }

    return 0;
  }

  /// <summary>
  /// Retries enabling the data references on the shared connection for as long as IsConnected holds
  /// for this link. If the check is false at entry, nothing is attempted.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
  )]
  private void ConnectLoop() {
    while(StateChecks.IsConnected.Invoke(this)) {
      try {
        // The true flag and hostAddress are passed on every attempt. A normal return leads to the
        // break below and ends the loop.
        EnableActions.EnableDataRefs.Invoke(connection, hostAddress, true);
      } catch {
        // Any exception is swallowed and this Cursor call runs before the next attempt. Without
        // the continue, one failure would end the retries.
        Cursor.CursorInstance.Invoke(Module1.fc<int>(-469401943));
        continue;
      }
      // Reached only when EnableDataRefs returned without throwing.
      break;
    }
  }

  /// <summary>
  /// Runs on each connect. It rebuilds both readers and binds every described data reference whose
  /// name matches one of their bindings, then marks the link ready.
  /// </summary>
  private void OnConnected() {
    DataRefDescription drd = default;
    string vid;
    DataRefBinding bufferData, floatData;
    // Both static readers are replaced here, so bindings made by an earlier connect are not
    // reused.
    tickReader = (TickValueReader)SimFactories.TickSourceFactory.Invoke();
    fallbackReader = (FallbackValueReader)SimFactories.FallbackFactory.Invoke();
    // Each reader's type and instance go to the Validator, giving a map from a string to a
    // binding. d0 holds the tick reader's map and d1 the fallback reader's.
    Dictionary<string, DataRefBinding> d0 =
      Validator.ValidatorInstance.Invoke((Type)Factory.FactoryDelta.Invoke(tickReader), tickReader);
    Dictionary<string, DataRefBinding> d1 =
      Validator.ValidatorInstance.Invoke((Type)Factory.FactoryDelta.Invoke(fallbackReader), fallbackReader);
    // The enumerator comes from ConnectionCheck on the connection. IsDataReady is the loop's
    // advance test, and each Current is one description.
    IEnumerator<DataRefDescription> enumerator = ConnectionChecks.ConnectionCheck.Invoke(connection).GetEnumerator();
    try {
      while(StateChecks.IsDataReady.Invoke(enumerator)) {
        drd = enumerator.Current;
        vid = DataRefGetters.NameLookup.Invoke(drd);
        // The tick reader's map is checked first. A name found in both maps binds only to the tick
        // reader because of the continue, and a name found in neither is skipped.
        if (d0.TryGetValue(vid, out bufferData)) {
          ActionInvokers.InvokeAction.Invoke(bufferData, drd, connection);
          continue;
        }

        // Reached only for names absent from d0.
        if (d1.TryGetValue(vid, out floatData)) {
          ActionInvokers.InvokeAction.Invoke(floatData, drd, connection);
        }
      }
    } finally {
      // Runs even if a binding throws, so the enumerator is always passed to FormatterZeta once
      // the loop has started.
      if (enumerator != null) {
        Formatter.FormatterZeta.Invoke(enumerator);
      }
    }

    // Set only when the whole loop finishes without an exception. Until then OnDataAvailable
    // returns at once.
    isReady = true;
  }

  /// <summary>
  /// Both flags are cleared before reconnecting. Incoming data is then ignored, and the sync
  /// handler can fire again after the next connect.
  /// </summary>
  private void OnConnectionLost() {
    isReady = false;
    isSynchronized = false;
    // ConnectLoop is handed to ParserInstance rather than called directly.
    Parser.ParserInstance.Invoke(new Action(ConnectLoop));
  }

  /// <summary>
  /// Returns without doing anything unless the link is ready. Before the first full sync it
  /// requires every valid tick binding to be connectedSynced. After that it reads one buffer from
  /// the tick reader per call and forwards it only when its length matches.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
  )]
  private void OnDataAvailable() {
    byte[] buffer = default;
    int length;
    bool allSynced;
    DataRefBinding bufferData;
    if (!isReady) {
      return;
    }

    // Skipped after the first successful sync, until OnConnectionLost clears the flag.
    if (!isSynchronized) {
      allSynced = true;
      // The Validator is called again here rather than reusing OnConnected's map.
      foreach (var kv in Validator.ValidatorInstance.Invoke((Type)Factory.FactoryDelta.Invoke(tickReader), tickReader)) {
        bufferData = kv.Value
          ;
        // Invalid bindings are ignored. If none are valid, allSynced stays true and
        // synchronization succeeds at once.
        if (!StateChecks.IsValid.Invoke(bufferData)) {
          continue;
        }

        // A valid binding counts as synced only if FactoryEpsilon gives a non-null value whose
        // resolved state is connectedSynced. Null, or any other state, fails the check.
        if (Factory.FactoryEpsilon.Invoke(bufferData) != null
            && Resolver.ResolverInstance.Invoke(Factory.FactoryEpsilon.Invoke(bufferData)) == DataRefStateEnum.connectedSynced) {
          continue;
        }

        // The first unsynced binding ends the scan. This call then returns without data, and the
        // check runs again on the next callback.
        allSynced = false;
        break;
      }

      if (!allSynced) {
        return;
      }

      // The flag is set before syncHandler runs, so the handler fires once per connect.
      isSynchronized = true;
      syncHandler.Invoke();
    }

    // A new buffer is allocated on every call, sized by a fixed value from Module1.
    buffer = new byte[Module1.ey<int>(-1879398225)];
    // EncoderTertiary fills the buffer from the tick reader and returns a length.
    length = Encoder.EncoderTertiary.Invoke(tickReader, buffer);
    // A length that differs from the tick reader's length accessor drops this frame silently.
    // Nothing is retried.
    if (length != DataRefAccessors.DataRefLengthAccessor.Invoke(tickReader)) {
      return;
    }

    // dataHandler receives the buffer together with the length the encoder reported.
    dataHandler.Invoke(buffer, length);
  }
}

/// <summary>
/// Reader used first when OnConnected binds names. Its AircraftTick property exposes the tick
/// counter binding.
/// </summary>
internal class TickValueReader
  : TickReaderBase {
  private readonly ULongDataRefBinding
    tickBinding;

  /// <summary>
  /// The binding is created before the Navigator call. The value passed to NavigatorPrimary is one
  /// more than Compressor's result for this reader's type.
  /// </summary>
  internal TickValueReader() {
    tickBinding = (ULongDataRefBinding)SimFactories.TickCounterFactory.Invoke();
    Navigator.NavigatorPrimary.Invoke(this, Compressor.CompressorInstance.Invoke((Type)Factory.FactoryZeta.Invoke(this), this) + 1);
  }

  /// <summary>
  /// vbod starts at 0 and is filled by reference, with 3 as the first argument. ReadSecondaryValue
  /// is the same except that it passes 8.
  /// </summary>
  internal override int ReadPrimaryValue(byte[] b) {
    var vbod = 0;
    Buffer.BufferInstance.Invoke(3, b, ref vbod);
    return vbod;
  }

  internal override int ReadSecondaryValue(byte[] b) {
    var vbod = 0;
    Buffer.BufferInstance.Invoke(8, b, ref vbod);
    return vbod;
  }

  /// <summary>
  /// Same pattern as the two readers above, except that the first argument is a Module1 value cast
  /// to byte, so only its low 8 bits are kept.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
  )]
  internal override int ReadTertiaryValue(byte[] b) {
    var offset = 0;
    Buffer.BufferInstance.Invoke(
      (byte)Module1.es<int>(
        -1073741786
        ), b,
      ref offset);
    return offset;
  }

  /// <summary>
  /// The attribute carries a name, -1 and false. The property just returns the binding made in the
  /// constructor.
  /// </summary>
  [DataRef(
    "aircraft.tick",
    -1,
    false
  )]
  internal ULongDataRefBinding AircraftTick {
    get { return tickBinding; }
  }
}

/// <summary>
/// Holds the second binding map in OnConnected and supplies the size, offset and encoding that
/// ComputeLength uses.
/// </summary>
internal class FallbackValueReader : ValueReaderBase {
  internal FallbackValueReader() {
    // Same as TickValueReader's constructor, but the count plus one goes to NavigatorTertiary
    // instead.
    Navigator.NavigatorTertiary.Invoke(this, Compressor.CompressorInstance.Invoke((Type)Factory.FactoryZeta.Invoke(this), this) + 1);
  }

  /// <summary>
  /// Returns 0 for any buffer, including null, since b is never read.
  /// </summary>
  internal override int ReadEmptyValue(byte[] b) {
    return 0;
  }
}

/// <summary>
/// Each attribute class below stores one integer computed from its constructor key and returns it
/// from GetHashCode. The holder classes near the end tag their fields with these attributes.
/// </summary>
internal class RoutingKeyAttribute : Attribute {
  internal readonly int routingKey;

  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
  )]
  internal RoutingKeyAttribute(int key) {
    // int arithmetic, which wraps on overflow in the default unchecked context. The key is XORed
    // into a term that is multiplied and then subtracted from a Module1 value.
    routingKey = Module1.fe<int>(-1899342758) -
         (key ^
          ~(-Module1.fc<int>(-1710761447) -
            Module1.fe<int>(-1899342756)) + (~(
                                               Module1.fi<int>(-273641467) +
                                               Module1.eu<int>(639319085)
                                               ) ^ ~(Module1.eq<int>(-205034391) *
                                                     Module1.ew<int>(-263067802)))) *
         Module1.ey<int>(-1879398197) * 
         Module1.fi<int>(-273641472) * Module1.es<int>(-1073741743);
  }

  /// <summary>
  /// Two instances built from the same key hash equally, because the hash is the stored value
  /// itself.
  /// </summary>
  public override int GetHashCode() { return routingKey; }
}

internal class SlotIdAttribute : Attribute {
  internal readonly int slotId;

  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
  )]
  internal SlotIdAttribute(int key) {
    // Mixes key in with XOR and negates the result. ^ binds more loosely than + and *, so the
    // products and sums on each side are evaluated before the XOR.
    slotId = -((key ^ Module1.fi<int>(-273641474) *
      (-Module1.fi<int>(-273641475) ^
       (Module1.ey<int>(-1879398192) ^
        Module1.fi<int>(-273641477))) +
      (Module1.fe<int>(-1899342744) * Module1.eq<int>(-205034401) +
          -Module1.es<int>(-1073741736) ^ ~(Module1.ey<int>(-1879398179) -
                                            Module1.fa<int>(-1674581241))) ^
      Module1.fe<int>(-1899342739) +
      (Module1.fi<int>(-273641516) + 
       Module1.fe<int>(-1899342737)) + ((Module1.eu<int>(639319103) ^
                                         Module1.ew<int>(-1944781749)) -
                                        (Module1.fa<int>(
                                           1214820141) - Module1.eq<int>(-205034411)))) -
             (Module1.es<int>(-1073741726) + Module1.fc<int>(1028192443)) *
             Module1.eq<int>(-205034414));
  }

  public override int GetHashCode() { return slotId; }
}

internal class CodeTagAttribute : Attribute {
  internal readonly int codeTag;

  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
  )]
  internal CodeTagAttribute(int key) {
    // Because - binds more tightly than ^, the product minus key is computed first and then XORed
    // with the bracketed term.
    codeTag = Module1.fc<int>(-842474865) *
      (Module1.ew<int>(-1066584952) *
       -~Module1.fc<int>(369675129)) - key ^
      (Module1.fg<int>(991646939) + ~Module1.fc<int>(1581825123) ^
       -(Module1.eq<int>(-205034422) * Module1.fa<int>(-1114744790)));
  }

  public override int GetHashCode() { return codeTag; }
}

internal class ChannelIdAttribute : Attribute {
  internal readonly int channelId;

  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
  )]
  internal ChannelIdAttribute(int key) {
    // ~~x equals x, so the value is the negated difference times a Module1 value.
    channelId = ~~(-(key - (~(Module1.fc<int>(-288842185) - 
                       Module1.fc<int>(317232812) 
                       + Module1.eq<int>(-205034427) * 
                       Module1.fa<int>(1293089695)) 
                     ^ (-Module1.fg<int>(1069646530) + 
                        (Module1.fe<int>(-1899342714) - 
                         Module1.eq<int>(-205034431)) 
                        - Module1.fi<int>(-273641286)))) * 
            Module1.es<int>(-1073741705));
  }

  public override int GetHashCode() { return channelId; }
}

internal class PortTagAttribute : Attribute {
  internal readonly int portTag;

  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
  )]
  internal PortTagAttribute(int key) {
    // key is XORed with a product, inverted, XORed again after the subtractions, and inverted once
    // more.
    portTag = ~((~(key ^ Module1.eu<int>(639319137) *
                Module1.fa<int>(
                  369090678)) ^ Module1.fi<int>(-273641290) -
               Module1.fi<int>(-273641291) - -Module1.eq<int>(-205034438)) -
           Module1.fi<int>(-273641293));
  }

  public override int GetHashCode() { return portTag; }
}

internal class FrameKeyAttribute : Attribute {
  internal readonly int frameKey;

  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
  )]
  internal FrameKeyAttribute(int key) {
    // key plus an inverted product is negated, multiplied by two Module1 values, and inverted.
    frameKey = ~(-(key +
             ~(Module1.fg<int>(-1689665546) *
               (Module1.fg<int>(227875429) -
                Module1.eu<int>(639319162)))) * Module1.eq<int>(-205034444) *
           Module1.fa<int>(889792352));
  }

  public override int GetHashCode() { return frameKey; }
}

internal class LengthTagAttribute : Attribute {
  internal readonly int lengthTag;

  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
  )]
  internal LengthTagAttribute(int key) {
    // Equivalent to (key + c) * d, where c and d are the two Module1 values. For example, c = 1
    // and d = 2 turn key 5 into 12.
    lengthTag = (key - -Module1.fc<int>(562188293)) * Module1.ew<int>(-1002573826);
  }

  public override int GetHashCode() { return lengthTag; }
}

internal class StatusKeyAttribute : Attribute {
  internal readonly int statusKey;

  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
  )]
  internal StatusKeyAttribute(int key) {
    // The bracketed constant term minus key is multiplied by three Module1 values and the result
    // is inverted.
    statusKey = ~(((~(Module1.ey<int>(-1879398388) -
               Module1.fg<int>(305875020)) +
              Module1.fg<int>(-2071551301) *
              (Module1.eq<int>(
                -205034453) ^ Module1.ew<int>(-1848765060)) ^
              -(
                Module1.fa<int>(1410494026) + Module1.eu<int>(639319151) ^
                Module1.fg<int>(-1073781018) *
                Module1.ey<int>(-1879398380))) - key) *
           Module1.eu<int>(639319178) * Module1.fg<int>(383874611) *
           Module1.fc<int>(457303659));
  }

  public override int GetHashCode() { return statusKey; }
}

internal class TimeoutTagAttribute : Attribute {
  internal readonly int timeoutTag;

  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
  )]
  internal TimeoutTagAttribute(int key) {
    // Since ^ binds loosely, the key mix is multiplied and the bracketed XOR subtracted before the
    // final XOR.
    timeoutTag = (key ^ (~-(Module1.ew<int>(-113708508) +
                    Module1.es<int>(-1073741675)) ^
                 Module1.eu<int>(639319175))) *
             Module1.ey<int>(-1879398381) *
             Module1.fg<int>(-995781427) -
             (Module1.ew<int>(
                -103039987
                ) ^
              Module1.fi<int>(
                -273641322
                )) ^
             Module1.fi<int>(
               -273641323
               );
  }

  public override int GetHashCode() { return timeoutTag; }
}

internal class ModeKeyAttribute : Attribute {
  internal readonly int modeKey;

  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
  )]
  internal ModeKeyAttribute(int key) {
    // Three negations cancel to one, so the value is -(key * a) XORed with b. For example, a = 2
    // and b = 0 turn key 3 into -6.
    modeKey = -(-(-(key * Module1.fa<int>(525629786)))) ^ Module1.eu<int>(639319167);
  }

  public override int GetHashCode() { return modeKey; }
}

internal class LevelKeyAttribute : Attribute {
  internal readonly int levelKey;

  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
  )]
  internal LevelKeyAttribute(int key) {
    // ~key is negated and then subtracted. The sums and differences group first, and the three
    // XORs apply left to right.
    levelKey = Module1.fe<int>(-1899342670) + Module1.eq<int>(-205034475) -
             (Module1.ey<int>(-1879398362) ^ Module1.eu<int>(639319196)) - 
             -~key ^ Module1.fa<int>(-398369231) - Module1.es<int>(-1073741659) ^ Module1.ey<int>(-1879398366);
  }

  public override int GetHashCode() { return levelKey; }
}

internal class CountTagAttribute : Attribute {
  internal readonly int countTag;

  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
  )]
  internal CountTagAttribute(int key) {
    // ~~ cancels out, and -~x equals x + 1, so the stored value is the whole difference plus one.
    countTag = -~(key - ~~Module1.es<int>(-1073741652) + 
            ((Module1.fg<int>(617873384) + Module1.ew<int>(-917225658) 
              ^ (
              Module1.fi<int>(-273641311) ^ Module1.fc<int>(719515244))) - 
             Module1.fc<int>(1325590241) * ~Module1.fe<int>(-1899342652)) - (-Module1.fi<int>(-273641315) + Module1.fe<int>(-1899342650)));
  }

  public override int GetHashCode() { return countTag; }
}

internal class BufferKeyAttribute : Attribute {
  internal readonly int bufferKey;

  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
  )]
  internal BufferKeyAttribute(int key) {
    // key minus a negated constant sum is XORed with a constant expression and added to another
    // Module1 value. That result is inverted and XORed with a final Module1 value.
    bufferKey = ~((key - -((Module1.es<int>(-1073741640) ^ Module1.ey<int>(-1879398339)) + (Module1.ey<int>(-1879398338) - Module1.fg<int>(1693643258)) + (Module1.ew<int>(-28360340) - Module1.ey<int>(-1879398343) - (Module1.fi<int>(-273641358) + Module1.fg<int>(773872566)))) ^ Module1.eq<int>(-205034506) * Module1.fg<int>(313987220) - Module1.ew<int>(-874551574) * Module1.es<int>(-1073741629) + (Module1.fa<int>(2126869585) - Module1.es<int>(-1073741627) ^ Module1.es<int>(-1073741626) + Module1.ew<int>(-863883053))) + Module1.fa<int>(-241830123)) ^ Module1.ew<int>(
             1717364733);
  }

  public override int GetHashCode() { return bufferKey; }
}

internal class OffsetKeyAttribute : Attribute {
  internal readonly int offsetKey;

  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
  )]
  internal OffsetKeyAttribute(int key) {
    // -~ adds one to the difference containing key, and the result is then multiplied by a Module1
    // value.
    offsetKey = -~(key - -(Module1.fa<int>(760438448) * Module1.ew<int>(881842020) + (Module1.fc<int>(1535359509) - Module1.fi<int>(-273641382))) * Module1.ey<int>(-1879398317) - (-(Module1.fg<int>(1467756685) + Module1.fa<int>(-645127466)) + (Module1.fg<int>(1007871339) * Module1.eu<int>(639319236) ^ Module1.fa<int>(799573225) + Module1.eu<int>(639319230)))) *
           Module1.ew<int>(903179062);
  }

  public override int GetHashCode() { return offsetKey; }
}

internal class IndexTagAttribute : Attribute {
  internal readonly int indexTag;

  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
  )]
  internal IndexTagAttribute(int key) {
    // ~-key equals key - 1. That is XORed with a constant sum, multiplied, and negated.
    indexTag = -((~-key ^ Module1.fa<int>(1801841796) + Module1.eu<int>(639319249) + ~Module1.fe<int>(-1899342597)) * Module1.fe<int>(-1899342596));
  }

  public override int GetHashCode() { return indexTag; }
}

internal class GainKeyAttribute : Attribute {
  internal readonly int gainKey;

  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
  )]
  internal GainKeyAttribute(int key) {
    // key sits inside the innermost subtraction. The outer expression subtracts that result from a
    // Module1 value, then XORs the result with a final Module1 value.
    gainKey = Module1.es<int>(-1073741587) -
         (~Module1.fg<int>(703985175) -
          -Module1.fi<int>(
            -273641375) - (key -
                           ((Module1.fg<int>(244099829) * (Module1.eq<int>(
                                -205034555) + Module1.fe<int>(-1899342588)) ^
                             (Module1.eu<int>(
                                639319276) - Module1.fe<int>(-1899342586) ^
                              Module1.eq<int>(
                                -205034559))) + (Module1.fc<int>(-73096214) +
                                                 Module1.ey<int>(
                                                   -1879398285) -
                                                 (Module1.eq<int>(
                                                    -205034562) -
                                                  Module1.eu<int>(
                                                    639319266))) * Module1.fc<int>(-1943763522)) ^
                          -Module1.eq<int>(
                            -205034565) + ~Module1.fc<int>(-731613528) -
                          (Module1.ey<int>(
                            -1879398279) ^ Module1.ey<int>(
                                             -1879398278)) * Module1.eu<int>(
                            639319264))) ^ Module1.ew<int>(
           1834718464);
  }

  public override int GetHashCode() { return gainKey; }
}

/// <summary>
/// Each sealed holder below declares static fields of its own type, tagged with one of the
/// attributes above. Fields such as ConnectionCreator and NameLookup are invoked as calls in
/// ProSimDataLink.
/// </summary>
internal sealed class ProtocolHandlers {
  [ModeKey(-206673631)] internal static ProtocolHandlers Handler;
}

internal sealed class CallbackHolders {
  [FrameKey(1034975891)] internal static CallbackHolders Callback;
}

internal sealed class ConstantHolders {
  [RoutingKey(1108417565)] internal static ConstantHolders Constant;
}

internal sealed class ExceptionHandlers {
  [SlotId(-976624689)] internal static ExceptionHandlers ErrorHandler;
}

/// <summary>
/// NameLookup gives the string that OnConnected looks up in both binding maps.
/// </summary>
internal sealed class DataRefGetters {
  [FrameKey(-641149475)] internal static DataRefGetters NameGetter;

  [LevelKey(1397981365)] internal static DataRefGetters ValueGetter;

  [OffsetKey(113699827)] internal static DataRefGetters TypeGetter;

  [GainKey(-1510522713)] internal static DataRefGetters NameLookup;
}

internal sealed class ConnectionChecks {
  [FrameKey(-1223164475)] internal static ConnectionChecks ConnectionCheck;
}

/// <summary>
/// IsConnected controls ConnectLoop's retries, IsDataReady advances OnConnected's enumerator, and
/// IsValid filters bindings during sync.
/// </summary>
internal sealed class StateChecks {
  [LevelKey(-1381462093)] internal static StateChecks IsIdle;

  [TimeoutTag(1959996799)] internal static StateChecks IsLoaded;

  [LevelKey(-796678469)] internal static StateChecks IsConnected;

  [TimeoutTag(-1274528665)] internal static StateChecks IsDataReady;

  [IndexTag(-411528865)] internal static StateChecks IsValid;
}

internal sealed class EnableActions {
  [PortTag(1948143892)] internal static EnableActions EnableDataRefs;
}

/// <summary>
/// ConnectionCreator builds the connection in the constructor. TickSourceFactory and
/// FallbackFactory build the two readers on each connect, and TickCounterFactory builds the tick
/// binding.
/// </summary>
internal sealed class SimFactories {
  [SlotId(-677226991)] internal static SimFactories ConnectionFactory;

  [StatusKey(1235541705)] internal static SimFactories ProtocolFactory;

  [FrameKey(-1816708979)] internal static SimFactories ConnectionCreator;

  [LengthTag(-1331496936)] internal static SimFactories TickSourceFactory;

  [SlotId(-1865686595)] internal static SimFactories FallbackFactory;

  [SlotId(-2016394693)] internal static SimFactories TickCounterFactory;
}

internal sealed class ValueFactories {
  [BufferKey(-1905897108)] internal static ValueFactories ValueFactory;
}

internal sealed class ActionInvokers {
  [LevelKey(-1792082435)] internal static ActionInvokers InvokeAction;
}

internal sealed class OffsetProviders {
  [IndexTag(-904767675)] internal static OffsetProviders OffsetProvider;

  [LengthTag(2037747948)] internal static OffsetProviders LengthProvider;
}

/// <summary>
/// Size and offset feed ComputeLength through the fallback reader. Length is compared with the tick
/// reader's encoded length in OnDataAvailable.
/// </summary>
internal sealed class DataRefAccessors {
  [CodeTag(-996132224)] internal static DataRefAccessors DataRefIdAccessor;

  [PortTag(4379720)] internal static DataRefAccessors DataRefTypeAccessor;

  [BufferKey(-341107480)] internal static DataRefAccessors DataRefFlagsAccessor;

  [CountTag(-79644521)] internal static DataRefAccessors DataRefCountAccessor;

  [StatusKey(-126726515)] internal static DataRefAccessors DataRefSizeAccessor;

  [OffsetKey(-1196965123)] internal static DataRefAccessors DataRefOffsetAccessor;

  [StatusKey(58439345)] internal static DataRefAccessors DataRefLengthAccessor;
}

internal sealed class LengthAccessors {
  [SlotId(1149617945)] internal static LengthAccessors LengthAccessor;
}

internal sealed class ChannelAccessors {
  [ChannelId(1448288646)] internal static ChannelAccessors ChannelAccessor;
}

internal sealed class LevelAccessors {
  [LevelKey(1491416225)] internal static LevelAccessors LevelAccessor;
}

internal sealed class ModeAccessors {
  [ModeKey(-217169273)] internal static ModeAccessors ModeAccessor;
}
