/*
 * Holds the four trigger setpoints, maximum and minimum for P and for Q, and packs them to and
 * from a fixed 36-byte image. GetBytes and RestoreFromBinaryData walk the setpoints in the same
 * order, so one setpoint keeps one enable bit and one value slot in both directions. Validate
 * applies the threshold and ordering rules and reports the first broken rule through ErrorFound.
 * IsValid applies the same rules without raising the event.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace IED
{
    /// <summary>
    /// Содержит конфигурацию уставок
    /// </summary>
    public class SV120SetpointConfiguration
    {
        /// <summary>
        /// Each setpoint keeps its place in the arrays built by GetBytes and RestoreFromBinaryData,
        /// which fixes its enable bit and its byte offsets.
        /// </summary>
        private SV120Setpoint d1Maximum = new SV120Setpoint();
        private SV120Setpoint d1Minimum = new SV120Setpoint();
        private SV120Setpoint d2Maximum = new SV120Setpoint();
        private SV120Setpoint d2Minimum = new SV120Setpoint();

        /// <summary>
        /// Backing delegate for ErrorFound; it is null while no handler is attached, and the
        /// invocations check for that.
        /// </summary>
        private SV120SettingsErrorEventHandler errorFound;

        /// <summary>
        /// Порог срабатывания уставки Р
        /// </summary>
        public SV120Setpoint D1Maximum
        {
            get { return d1Maximum; }
        }

        /// <summary>
        /// Порог срабатывания уставки Р
        /// </summary>
        public SV120Setpoint D1Minimum
        {
            get { return d1Minimum; }
        }

        /// <summary>
        /// Порог срабатывания уставки Q
        /// </summary>
        public SV120Setpoint D2Maximum
        {
            get { return d2Maximum; }
        }

        /// <summary>
        /// Порог срабатывания уставки Q
        /// </summary>
        public SV120Setpoint D2Minimum
        {
            get { return d2Minimum; }
        }

        /// <summary>
        /// Событие ошибки настроек
        /// </summary>
        public event SV120SettingsErrorEventHandler ErrorFound
        {
            // Synchronized on an instance accessor locks the object, so concurrent add and remove
            // calls cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                errorFound += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                errorFound -= value;
            }
        }

        /// <summary>
        /// Определяет, корректно введены все установки
        /// </summary>
        public bool IsValid
        {
            get
            {
                // The silent overload skips every RaiseEvent, so reading this property never
                // notifies subscribers.
                return this.Validate(true);
            }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public SV120SetpointConfiguration()
        {
            // The defaults pass the pair rules: 1000 − 5 = 995 is above 100, and 100 + 5 = 105 is
            // below 1000.
            d1Maximum.Value = 1000f;
            d1Maximum.Hysteresis = 5f;
            d1Minimum.Value = 100f;
            d1Minimum.Hysteresis = 5f;
            d2Maximum.Value = 1000f;
            d2Maximum.Hysteresis = 5f;
            d2Minimum.Value = 100f;
            d2Minimum.Hysteresis = 5f;
        }

        /// <summary>
        /// Преобразует конфигурацию уставок в массив байт
        /// </summary>
        public byte[] GetBytes()
        {
            // Order d1Max, d1Min, d2Max, d2Min gives index i = 0..3; RestoreFromBinaryData must
            // use the same order, or values land on the wrong setpoint.
            SV120Setpoint[] sp = new SV120Setpoint[] 
                {
                    d1Maximum, d1Minimum, d2Maximum, d2Minimum
                };
            //Устанавливает первые биты массива данных по состоянию защит,
            //где значение 1 - защита включена, 0 - защита отключена.
            //Последующие шестнадцать байт отведены под значения срабатывания,
            //шестнадцать байт под гистерезисы, где каждые четыре байта составят 
            //число типа float. Исходя из вышесказанного, общее количество байт под данные 
            //составит 36
            byte[] bytes = new byte[4 + (sp.Length * 8)];

            // Values start after the four flag bytes; hysteresis slots are reached by adding 16 to
            // each value offset.
            int valuesIndex = 4;
            int hysteresisIndex = sp.Length * 4;

            for (int i = 0, index1 = valuesIndex;
                i < sp.Length; i++, index1 += 4)
            {
                SV120Setpoint s = sp[i];

                if (s.Enabled)
                {
                    // With four setpoints j is always 0, so only bits 0..3 of byte 0 are used and
                    // bytes 1..3 stay zero; for example, only d1Max and d2Min enabled gives byte 0
                    // = 9.
                    int j = i / 8;
                    bytes[j] |= (byte)(1 << (i - (j * 8)));
                }

                // BitConverter writes in the machine's byte order; the value for i sits at 4 + 4i,
                // that is 4, 8, 12 and 16.
                System.BitConverter.GetBytes(s.Value).CopyTo(bytes, index1);
                // The hysteresis for i sits at 16 + 4 + 4i, that is 20, 24, 28 and 32, so the last
                // one ends at byte 35.
                System.BitConverter.GetBytes(s.Hysteresis).CopyTo(bytes, hysteresisIndex + index1);
            }

            return bytes;
        }

        /// <summary>
        /// Преобразует набор байт в коллекцию срабатываний
        /// </summary>
        public void RestoreFromBinaryData(byte[] data, int index)
        {
            SV120Setpoint[] sp = new SV120Setpoint[] 
                {
                    d1Maximum, d1Minimum, d2Maximum, d2Minimum
                };

            // Offsets mirror GetBytes shifted by index: the value at index + 4 + 4i and the
            // hysteresis at index + 20 + 4i.
            for (int i = 0, index1 = 4 + index,
                index2 = sp.Length * 4; i < sp.Length; i++, index1 += 4)
            {
                SV120Setpoint s = sp[i];

                int j = i / 8;

                // The enable flags are read from data[index], matching the bits set in GetBytes.
                s.Enabled = ((data[index + j] & (1 << (i - (j * 8)))) != 0);
                // ToSingle throws if fewer than 4 bytes remain, so data needs at least index + 36
                // bytes; setpoints handled before the throw keep their new values.
                s.Value = System.BitConverter.ToSingle(data, index1);
                s.Hysteresis = System.BitConverter.ToSingle(data, index2 + index1);
            }
        }
        
        /// <summary>
        /// Выполняет проверку заполнения всех полей
        /// </summary>
        public bool Validate()
        {
            // The public overload is not silent, so each call ends in one ErrorFound call when a
            // handler is attached.
            return Validate(false);
        }

        /// <summary>
        /// Rules are checked in a fixed order and the first failure returns false; a disabled
        /// setpoint skips its own rule and both pair rules it is part of.
        /// </summary>
        private bool Validate(bool silent)
        {
            // A maximum needs Value − Hysteresis ≥ 0.1, so Value 5 with Hysteresis 5 fails.
            if (this.d1Maximum.Enabled && (this.d1Maximum.Value - this.d1Maximum.Hysteresis < 0.1f))
            {
                RaiseEvent(
                    silent,
                    "Разность значений срабатывания и гистерезиса уставки P макс. не должна быть менее 0,1 Вт");
                return false;
            }

            // A minimum needs Value + Hysteresis ≤ 9,990,000.
            if (this.d1Minimum.Enabled && (this.d1Minimum.Value + this.d1Minimum.Hysteresis > 9990000f))
            {
                RaiseEvent(
                    silent,
                    "Сумма значений срабатывания и гистерезиса уставки P мин. не должна быть более 9,99 МВт");
                return false;
            }

            if (this.d2Maximum.Enabled && (this.d2Maximum.Value - this.d2Maximum.Hysteresis < 0.1f))
            {
                RaiseEvent(
                    silent,
                    "Разность значений срабатывания и гистерезиса уставки Q макс. не должна быть менее 0,1 ВАр");
                return false;
            }

            if (this.d2Minimum.Enabled && (this.d2Minimum.Value + this.d2Minimum.Hysteresis > 9990000f))
            {
                RaiseEvent(
                    silent,
                    "Сумма значений срабатывания и гистерезиса уставки Q мин. не должна быть более 9,99 МВАр");
                return false;
            }

            // The pair rules run only when both setpoints of a quantity are enabled: the maximum's
            // release point must lie above the minimum's value, and the minimum's release point
            // below the maximum's value.
            if (this.d1Maximum.Enabled && this.d1Minimum.Enabled)
            {
                if ((this.d1Maximum.Value - this.d1Maximum.Hysteresis) <= this.d1Minimum.Value)
                {
                    RaiseEvent(
                        silent,
                        "Разность значений срабатывания и гистерезиса уставки P макс. " +
                        "должна быть больше значения срабатывания уставки P мин.");
                    return false;
                }
                if ((this.d1Minimum.Value + this.d1Minimum.Hysteresis) >= this.d1Maximum.Value)
                {
                    RaiseEvent(
                        silent,
                        "Сумма значений срабатывания и гистерезиса уставки P мин. " +
                        "должна быть меньше значения срабатывания уставки P макс.");
                    return false;
                }
            }

            if (this.d2Maximum.Enabled && this.d2Minimum.Enabled)
            {
                if ((this.d2Maximum.Value - this.d2Maximum.Hysteresis) <= this.d2Minimum.Value)
                {
                    RaiseEvent(
                        silent,
                        "Разность значений срабатывания и гистерезиса уставки Q макс. " +
                        "должна быть больше значения срабатывания уставки Q мин.");
                    return false;
                }
                if ((this.d2Minimum.Value + this.d2Minimum.Hysteresis) >= this.d2Maximum.Value)
                {
                    RaiseEvent(
                        silent,
                        "Сумма значений срабатывания и гистерезиса уставки Q мин. " +
                        "должна быть меньше значения срабатывания уставки Q макс.");
                    return false;
                }
            }

            // On success subscribers get SV120SettingsErrorEventArgs.Empty, so a handler is called
            // on both outcomes.
            if (!silent && this.errorFound != null)
            {
                errorFound(this, SV120SettingsErrorEventArgs.Empty);
            }

            return true;
        }

        private void RaiseEvent(bool silent, String message)
        {
            // Both the silent flag and an empty handler list suppress the call.
            if (!silent && this.errorFound != null)
            {
                errorFound(this, new SV120SettingsErrorEventArgs(message));
            }
        }
    }
}
