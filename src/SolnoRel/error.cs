//==============================================================================
// This file declares error processing related classes
//==============================================================================

using System;

namespace SolnoRel
{
  // Inherits from Application exception
  // =====================================================
  public class error : ApplicationException
  {
    /// <summary>
    /// Every error type in this file passes a fixed message through here to ApplicationException.
    /// </summary>
    public error(string message) : base(message)
    {
    }
  }

  /// <summary>
  /// Thrown when no port is attached, and also by the packet senders when any byte write to the
  /// port fails.
  /// </summary>
  public class errorNOPORT : error
  {
    public errorNOPORT() : base("Comm port not initialized") { }
  }

  /// <summary>
  /// Thrown by exchangePacket when no reply arrives before the tick-count deadline.
  /// </summary>
  public class errorTIMEOUT : error
  {
    public errorTIMEOUT() : base("Timeout during communication") { }
  }

  /// <summary>
  /// Thrown by the typed packet getters when size is shorter than the layout they read.
  /// </summary>
  public class errorFORMAT : error
  {
    public errorFORMAT() : base("Bad message format") { }
  }

  /// <summary>
  /// Thrown when a reply's type differs from the request's, or when a getter is used on a packet of
  /// another type.
  /// </summary>
  public class errorBADTYPE : error
  {
    public errorBADTYPE() : base("Bad message type") { }
  }



}
