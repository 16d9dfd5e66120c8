/*
 * Names the SMTP connection choices carried in protobuf messages: a Standard value and three
 * authentication methods, each tied by OriginalName to its schema name.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Different flags for SMTP connection.
  /// </summary>
  public enum SMTPConnectionParameters {
    [pbr::OriginalName("SMTPCONNECTION_PARAMETERS_STANDARD")] Standard = 0,
    [pbr::OriginalName("SMTPCONNECTION_PARAMETERS_AUTHENTICATION_PLAIN")] AuthenticationPlain = 1,
    [pbr::OriginalName("SMTPCONNECTION_PARAMETERS_AUTHENTICATION_LOGIN")] AuthenticationLogin = 2,
    /// <summary>
    /// Numbering skips 3, so the authentication values 1, 2 and 4 each sit on a separate bit, and 3
    /// matches no named member.
    /// </summary>
    [pbr::OriginalName("SMTPCONNECTION_PARAMETERS_AUTHENTICATION_CRAM_MD5")] AuthenticationCramMd5 = 4,
  }

  #endregion

}
