using System.Data;

namespace Galsaro.Core.Common.Helper.DataMigrate
{
  /// <summary>
  /// Converts a field's value during a migration; a template names the implementing type as
  /// "assembly,type".
  /// </summary>
  public interface ITransform
  {
    object Transform(object value, DataRow row);

    bool IsModifyTransformResult { get; }

    /// <summary>
    /// Whether the latest Transform call changed the value.
    /// </summary>
    bool IsDoTransform { get; }
  }
}
