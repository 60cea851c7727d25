/*
 * Serves as a base for user settings whose Save first assigns every property its own current
 * value. This marks even untouched defaults as set, so they are written out with real values.
 */
namespace MelmeVo.Properties
{
    using System.Configuration;

    /// <summary>
    /// 保存前に全項目を設定し直すユーザ設定の基底（Mono は既定値のままの項目を、その場で変えたコレクションも含めて空の値で保存し、
    /// 空の値は文字列では ""、色では Color.Empty として読み戻されるため）
    /// </summary>
    public abstract class SettingsSavedWhole : ApplicationSettingsBase
    {
        public override void Save()
        {
            foreach (SettingsProperty property in this.Properties)
            {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }
    }
}
