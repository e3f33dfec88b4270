using System;
using System.Collections.ObjectModel;

namespace IED
{
    public class ModbusRegisterLocation
    {
        #region [Static Members]
        /// <summary>
        /// Both lists are indexed by enum values: harmonicNames by Harmonic and
        /// measurementTypesNames by MeasurementType. Their entry order has to match the enum order.
        /// </summary>
        private static ReadOnlyCollection<string> harmonicNames;
        private static ReadOnlyCollection<string> measurementTypesNames;
        public static readonly ModbusRegisterLocation Empty;

        static ModbusRegisterLocation()
        {
            // Only the third Harmonic value adds a visible suffix, "1". The first two show
            // nothing, so ToString gives, e.g., "Ia1" for a first-harmonic current and "Ia" for an
            // RMS current.
            harmonicNames = new ReadOnlyCollection<string>(new string[] {"", "", "1"});
            measurementTypesNames = new ReadOnlyCollection<string>(new string[]
                {
                    "", "Быстр.", "Усредн.", "", "Фикс.", "Фикс. быстр.", "Фикс. усредн."
                });
            // Empty uses register 65535, and since == compares only Id, any location at that
            // address compares equal to Empty.
            Empty = new ModbusRegisterLocation(65535, typeof (ushort), QuantityDefinition.Empty, MeasurementType.None);
        }

        /// <summary>
        /// Отображение вида гармоники
        /// </summary>
        public static ReadOnlyCollection<string> HarmonicNames
        {
            get { return harmonicNames; }
        }

        /// <summary>
        /// Отображение вида измерения
        /// </summary>
        public static ReadOnlyCollection<string> MeasurementTypesNames
        {
            get { return measurementTypesNames; }
        }

        #endregion [Static Members]

        /// <summary>
        /// Регистр Modbus по которому расположена величина
        /// </summary>
        private int _id;
        /// <summary>
        /// Количество регистров занимаемых данной величиной
        /// </summary>
        private int _registerCount = 1;
        /// <summary>
        /// Определение физической величины
        /// </summary>
        private QuantityDefinition _definition;
        /// <summary>
        /// Тип хранимой величины
        /// </summary>
        private Type _type = typeof (short);
        /// <summary>
        /// Вид измерения хранимой величины
        /// </summary>
        private MeasurementType _measurementType;

        /// <summary>
        /// Регистр Modbus по которому расположена величина
        /// </summary>
        public int Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Количество регистров занимаемых данной величиной
        /// </summary>
        public int RegisterCount
        {
            get { return _registerCount; }
        }

        /// <summary>
        /// Тип хранимой величины
        /// </summary>
        public Type Type
        {
            get { return _type; }
        }

        /// <summary>
        /// Определение физической величины
        /// </summary>
        public QuantityDefinition Definition
        {
            get { return _definition; }
        }

        /// <summary>
        /// Вид измерения хранимой величины
        /// </summary>
        public MeasurementType MeasurementType
        {
            get { return _measurementType; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="id">Регистр Modbus по которому расположена величина</param>
        /// <param name="type">Тип хранимой величины</param>
        /// <param name="definition">Определение физической величины</param>
        /// <param name="measurementType">Вид измерения хранимой величины</param>
        public ModbusRegisterLocation(int id, Type type, QuantityDefinition definition, MeasurementType measurementType)
        {
            _id = id;
            _type = type;
            _definition = definition;
            _measurementType = measurementType;

            // A float always takes two registers whatever its meaning, and this check comes before
            // the switch. A float timestamp with milliseconds therefore gets 2 registers, not 3.
            if (_type == typeof (float))
            {
                // Для величин типа float выделяется по два регистра
                _registerCount = 2;
                return;
            }

            // This needs a non-null definition; a null one throws here.
            switch (definition.PhysicalMeaning)
            {
                // A timestamp with milliseconds takes three registers.
                case PhysicalMeaning.TimeStampIncludingMilliseconds:
                    _registerCount = 3;
                    break;
                case PhysicalMeaning.ActiveEnergy:
                case PhysicalMeaning.ReactiveEnergy:
                case PhysicalMeaning.TimeStamp:
                    // Величины энергии и метки времени для получасовок хранятся через два регистра
                    _registerCount = 2;
                    break;
                default:
                    _registerCount = 1;
                    break;
            }
        }

        /// <summary>
        /// Клонирует текущий объект.
        /// </summary>
        /// <returns>Клон данного объекта.</returns>
        public ModbusRegisterLocation Clone()
        {
            // The register count is not copied but recomputed by the constructor from the type and
            // the meaning, so it always follows the same rules.
            return new ModbusRegisterLocation(_id, _type, _definition, _measurementType);
        }

        /// <summary>
        /// Проверяет на равенство данный экземпляр класса со вторым.
        /// Два экземпляра класса считаются равными, если совпадают адреса регистров.
        /// </summary>
        /// <param name="m1">Первый объект.</param>
        /// <param name="m2">Второй объект.</param>
        /// <returns>True, если Modbus-адреса совпадают.</returns>
        public static bool operator ==(ModbusRegisterLocation m1, ModbusRegisterLocation m2)
        {
            if ((object)m1 == null)
            {
                return (object)m2 == null;
            }
            if ((object)m2 == null)
            {
                return false;
            }
            // Only the register address is compared; type, definition and measurement type are
            // ignored.
            return m1.Id == m2.Id;
        }

        /// <summary>
        /// Проверяет на неравенство данный экземпляр класса со вторым.
        /// Два экземпляра класса считаются равными, если совпадают адреса регистров.
        /// </summary>
        /// <param name="m1">Первый объект.</param>
        /// <param name="m2">Второй объект.</param>
        /// <returns>True, если Modbus-адреса различаются.</returns>
        public static bool operator !=(ModbusRegisterLocation m1, ModbusRegisterLocation m2)
        {
            if ((object)m1 == null)
            {
                return (object)m2 != null;
            }
            if ((object)m2 == null)
            {
                return true;
            }
            return m1.Id != m2.Id;
        }

        /// <summary>
        /// Проверяет объект на равенство переданному.
        /// </summary>
        /// <param name="obj">Проверяемый объект.</param>
        /// <returns>True, если объекты равны.</returns>
        public override bool Equals(object obj)
        {
            // Equals and GetHashCode stay reference-based, unlike == and !=, so dictionaries and
            // lists treat two locations with the same Id as different objects.
            return base.Equals(obj);
        }

        /// <summary>
        /// Возвращает хэшкод объекта.
        /// </summary>
        /// <returns>Хэшкод текущего объекта.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Возвращает строковое представление термина.
        /// </summary>
        /// <returns>Строковое представление термина.</returns>
        public override string ToString()
        {
            // HarmonicNames is indexed by the harmonic enum value, so a Harmonic value beyond the
            // three listed entries throws.
            return string.Format("{0}{1}", _definition.ShortName, HarmonicNames[(int)_definition.Harmonic]);
        }
    }
}
