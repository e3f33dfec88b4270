/*
 * Describes one measured quantity (its physical meaning, phase, harmonic, short and long display
 * names and unit) and keeps a catalogue of ready-made instances for the values a device reports.
 * Static fields initialise in text order, so the lookup tables PhysicalMeaningDefinitions and
 * PhaseNames must stay above the instances whose constructors read them, and Definitions must stay
 * below every instance it lists or it would hold nulls. Every constructor ends in Initialize:
 * constructors without a harmonic pick RMS or None from the meaning, and constructors without
 * names build them from the tables. Phase and PhysicalMeaning are excluded from XML while
 * ShortName and Harmonic are attributes, so an instance read back from XML recovers its other
 * fields through the ShortName setter's lookup in Definitions. ModbusRegisterLocation reads
 * PhysicalMeaning to size a register block and Harmonic to label the value.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace IED
{
    /// <summary>
    /// Описание величины измерения
    /// </summary>
    public class QuantityDefinition
    {

        /// <summary>
        /// Определения физических величин (единица измерения, название, краткое название); индекс соответствует значению PhysicalMeaning.
        /// </summary>
        public static readonly PhysicalMeaningDefinition[] PhysicalMeaningDefinitions = new PhysicalMeaningDefinition[]
        {
            new PhysicalMeaningDefinition("", "", ""),
            new PhysicalMeaningDefinition("Гц", "Частота", "f"),
            new PhysicalMeaningDefinition("A", "Ток", "I"),
            new PhysicalMeaningDefinition("В", "Напряжение", "U"),
            new PhysicalMeaningDefinition("Вт", "Активная мощность", "P"),
            new PhysicalMeaningDefinition("ВАр", "Реактивная мощность", "Q"),
            new PhysicalMeaningDefinition("ВА", "Полная мощность", "S"),
            new PhysicalMeaningDefinition("Вт·ч", "Активная энергия", "Wакт."),
            new PhysicalMeaningDefinition("ВАр·ч", "Реактивная энергия", "Wреакт."),
            new PhysicalMeaningDefinition("ВА·ч", "Полная энергия", "Wполн."),
            new PhysicalMeaningDefinition("°", "Угол", "∠"),
            new PhysicalMeaningDefinition("°C", "Температура", "T"),
            new PhysicalMeaningDefinition("", "Коэффициент мощности", ""),
            new PhysicalMeaningDefinition("", "Метка времени + мс", ""),
            new PhysicalMeaningDefinition("", "Метка времени", ""),
            new PhysicalMeaningDefinition("", "Дискретное значение", "")
        };

        /// <summary>
        /// Имена фаз для добавления к названиям измеряемых величин. 
        /// </summary>
        private static readonly string[] PhaseNames = new string[] {"", "A", "B", "C", "AB", "AC", "BC"};

        /// <summary>
        /// Частота
        /// </summary>
        public static readonly QuantityDefinition Frequency = new QuantityDefinition(PhysicalMeaning.Frequency);

        /// <summary>
        /// Ток фазы А
        /// </summary>
        public static readonly QuantityDefinition PhaseACurrent = new QuantityDefinition(PhysicalMeaning.Current, Phase.A);
        /// <summary>
        /// Ток фазы В
        /// </summary>
        public static readonly QuantityDefinition PhaseBCurrent = new QuantityDefinition(PhysicalMeaning.Current, Phase.B);
        /// <summary>
        /// Ток фазы С
        /// </summary>
        public static readonly QuantityDefinition PhaseCCurrent = new QuantityDefinition(PhysicalMeaning.Current, Phase.C);

        /// <summary>
        /// Напряжение фазы А
        /// </summary>
        public static readonly QuantityDefinition PhaseAVoltage = new QuantityDefinition(PhysicalMeaning.Voltage, Phase.A);
        /// <summary>
        /// Напряжение фазы В
        /// </summary>
        public static readonly QuantityDefinition PhaseBVoltage = new QuantityDefinition(PhysicalMeaning.Voltage, Phase.B);
        /// <summary>
        /// Напряжение фазы С
        /// </summary>
        public static readonly QuantityDefinition PhaseCVoltage = new QuantityDefinition(PhysicalMeaning.Voltage, Phase.C);

        /// <summary>
        /// Активная мощность фазы А
        /// </summary>
        public static readonly QuantityDefinition PhaseAActivePower = new QuantityDefinition(PhysicalMeaning.ActivePower, Phase.A);
        /// <summary>
        /// Активная мощность фазы B
        /// </summary>
        public static readonly QuantityDefinition PhaseBActivePower = new QuantityDefinition(PhysicalMeaning.ActivePower, Phase.B);
        /// <summary>
        /// Активная мощность фазы C
        /// </summary>
        public static readonly QuantityDefinition PhaseCActivePower = new QuantityDefinition(PhysicalMeaning.ActivePower, Phase.C);

        /// <summary>
        /// Реактивная мощность фазы A
        /// </summary>
        public static readonly QuantityDefinition PhaseAReactivePower = new QuantityDefinition(PhysicalMeaning.ReactivePower, Phase.A);
        /// <summary>
        /// Реактивная мощность фазы B
        /// </summary>
        public static readonly QuantityDefinition PhaseBReactivePower = new QuantityDefinition(PhysicalMeaning.ReactivePower, Phase.B);
        /// <summary>
        /// Реактивня мощность фазы C
        /// </summary>
        public static readonly QuantityDefinition PhaseCReactivePower = new QuantityDefinition(PhysicalMeaning.ReactivePower, Phase.C);

        /// <summary>
        /// Полная мощность фазы A
        /// </summary>
        public static readonly QuantityDefinition PhaseATotalPower = new QuantityDefinition(PhysicalMeaning.TotalPower, Phase.A);
        /// <summary>
        /// Полная мощность фазы B
        /// </summary>
        public static readonly QuantityDefinition PhaseBTotalPower = new QuantityDefinition(PhysicalMeaning.TotalPower, Phase.B);
        /// <summary>
        /// Полная мощность фазы C
        /// </summary>
        public static readonly QuantityDefinition PhaseCTotalPower = new QuantityDefinition(PhysicalMeaning.TotalPower, Phase.C);

        /// <summary>
        /// Среднее фазное напряжение
        /// </summary>
        public static readonly QuantityDefinition AverageVoltage = new QuantityDefinition(PhysicalMeaning.Voltage, "U", "Среднее напряжение по трем фазам");

        /// <summary>
        /// Линейное напряжение Uab
        /// </summary>
        public static readonly QuantityDefinition LineVoltageAB = new QuantityDefinition(PhysicalMeaning.Voltage, Phase.AB, "Uab", "Линейное напряжение AB");
        /// <summary>
        /// Линейное напряжение Ubc
        /// </summary>
        public static readonly QuantityDefinition LineVoltageBC = new QuantityDefinition(PhysicalMeaning.Voltage, Phase.BC, "Ubc", "Линейное напряжение BC");
        /// <summary>
        /// Линейное напряжение Uac
        /// </summary>
        public static readonly QuantityDefinition LineVoltageAC = new QuantityDefinition(PhysicalMeaning.Voltage, Phase.AC, "Uac", "Линейное напряжение AC");
        /// <summary>
        /// Среднее линейное напряжение
        /// </summary>
        public static readonly QuantityDefinition AverageLinearVoltage = new QuantityDefinition(PhysicalMeaning.Voltage, "Uл", "Среднее линейное напряжение по трем фазам");

        /// <summary>
        /// Среднее действующее значение тока
        /// </summary>
        public static readonly QuantityDefinition AverageCurrent = new QuantityDefinition(PhysicalMeaning.Current, "I", "Средний ток по трем фазам");

        /// <summary>
        /// Полная активная мощность
        /// </summary>
        public static readonly QuantityDefinition ActivePower = new QuantityDefinition(PhysicalMeaning.ActivePower);
        /// <summary>
        /// Полная реактивная мощность
        /// </summary>
        public static readonly QuantityDefinition ReactivePower = new QuantityDefinition(PhysicalMeaning.ReactivePower);
        /// <summary>
        /// Полная мощность
        /// </summary>
        public static readonly QuantityDefinition TotalPower = new QuantityDefinition(PhysicalMeaning.TotalPower);

        /// <summary>
        /// Ток фазы А основной гармоники
        /// </summary>
        public static readonly QuantityDefinition FirstHarmonicPhaseACurrent = new QuantityDefinition(PhysicalMeaning.Current, Phase.A, Harmonic.First);
        /// <summary>
        /// Ток фазы B основной гармоники
        /// </summary>
        public static readonly QuantityDefinition FirstHarmonicPhaseBCurrent = new QuantityDefinition(PhysicalMeaning.Current, Phase.B, Harmonic.First);
        /// <summary>
        /// Ток фазы С основной гармоники
        /// </summary>
        public static readonly QuantityDefinition FirstHarmonicPhaseCCurrent = new QuantityDefinition(PhysicalMeaning.Current, Phase.C, Harmonic.First);

        /// <summary>
        /// Напряжение фазы А основной гармоники
        /// </summary>
        public static readonly QuantityDefinition FirstHarmonicPhaseAVoltage = new QuantityDefinition(PhysicalMeaning.Voltage, Phase.A, Harmonic.First);
        /// <summary>
        /// Напряжение фазы B основной гармоники
        /// </summary>
        public static readonly QuantityDefinition FirstHarmonicPhaseBVoltage = new QuantityDefinition(PhysicalMeaning.Voltage, Phase.B, Harmonic.First);
        /// <summary>
        /// Напряжение фазы С основной гармоники
        /// </summary>
        public static readonly QuantityDefinition FirstHarmonicPhaseCVoltage = new QuantityDefinition(PhysicalMeaning.Voltage, Phase.C, Harmonic.First);

        /// <summary>
        /// Активная мощность фазы A основной гармоники
        /// </summary>
        public static readonly QuantityDefinition FirstHarmonicPhaseAActivePower = new QuantityDefinition(PhysicalMeaning.ActivePower, Phase.A, Harmonic.First);
        /// <summary>
        /// Активная мощность фазы B основной гармоники
        /// </summary>
        public static readonly QuantityDefinition FirstHarmonicPhaseBActivePower = new QuantityDefinition(PhysicalMeaning.ActivePower, Phase.B, Harmonic.First);
        /// <summary>
        /// Активная мощность фазы С основной гармоники
        /// </summary>
        public static readonly QuantityDefinition FirstHarmonicPhaseCActivePower = new QuantityDefinition(PhysicalMeaning.ActivePower, Phase.C, Harmonic.First);

        /// <summary>
        /// Реактивная мощность фазы A основной гармоники
        /// </summary>
        public static readonly QuantityDefinition FirstHarmonicPhaseAReactivePower = new QuantityDefinition(PhysicalMeaning.ReactivePower, Phase.A, Harmonic.First);
        /// <summary>
        /// Реактивная мощность фазы B основной гармоники
        /// </summary>
        public static readonly QuantityDefinition FirstHarmonicPhaseBReactivePower = new QuantityDefinition(PhysicalMeaning.ReactivePower, Phase.B, Harmonic.First);
        /// <summary>
        /// Реактивная мощность фазы C основной гармоники
        /// </summary>
        public static readonly QuantityDefinition FirstHarmonicPhaseCReactivePower = new QuantityDefinition(PhysicalMeaning.ReactivePower, Phase.C, Harmonic.First);

        /// <summary>
        /// Полная мощность фазы A основной гармоники
        /// </summary>
        public static readonly QuantityDefinition FirstHarmonicPhaseATotalPower = new QuantityDefinition(PhysicalMeaning.TotalPower, Phase.A, Harmonic.First);
        /// <summary>
        /// Полная мощность фазы B основной гармоники
        /// </summary>
        public static readonly QuantityDefinition FirstHarmonicPhaseBTotalPower = new QuantityDefinition(PhysicalMeaning.TotalPower, Phase.B, Harmonic.First);
        /// <summary>
        /// Полная мощность фазы C основной гармоники
        /// </summary>
        public static readonly QuantityDefinition FirstHarmonicPhaseCTotalPower = new QuantityDefinition(PhysicalMeaning.TotalPower, Phase.C, Harmonic.First);

        /// <summary>
        /// Полная активная мощность основной гармоники
        /// </summary>
        public static readonly QuantityDefinition FirstHarmonicActivePower = new QuantityDefinition(PhysicalMeaning.ActivePower, Harmonic.First);
        /// <summary>
        /// Полная реактивная мощность основной гармоники
        /// </summary>
        public static readonly QuantityDefinition FirstHarmonicReactivePower = new QuantityDefinition(PhysicalMeaning.ReactivePower, Harmonic.First);
        /// <summary>
        /// Полная мощность основной гармоники
        /// </summary>
        public static readonly QuantityDefinition FirstHarmonicTotalPower = new QuantityDefinition(PhysicalMeaning.TotalPower, Harmonic.First);

        /// <summary>
        /// Среднее фазное напряжение основной гармоники
        /// </summary>
        public static readonly QuantityDefinition FirstHarmonicAverageVoltage = new QuantityDefinition(PhysicalMeaning.Voltage, Harmonic.First, "U", "Среднее напряжение по трем фазам");
        /// <summary>
        /// Среднее действующее значение тока основной гармоники
        /// </summary>
        public static readonly QuantityDefinition FirstHarmonicAverageCurrent = new QuantityDefinition(PhysicalMeaning.Current, Harmonic.First, "I", "Средний ток по трем фазам");

        /// <summary>
        /// Угол Uab
        /// </summary>
        public static readonly QuantityDefinition ABVoltageAngle = new QuantityDefinition(PhysicalMeaning.Angle, "∠Uab", "∠Uab");
        /// <summary>
        /// Угол Ubc
        /// </summary>
        public static readonly QuantityDefinition BCVoltageAngle = new QuantityDefinition(PhysicalMeaning.Angle, "∠Ubc", "∠Ubc");
        /// <summary>
        /// Угол Uca
        /// </summary>
        public static readonly QuantityDefinition CAVoltageAngle = new QuantityDefinition(PhysicalMeaning.Angle, "∠Uca", "∠Uca");

        /// <summary>
        /// Угол UaIa напряжения и тока фазы А
        /// </summary>
        public static readonly QuantityDefinition AVoltageCurrentAngle = new QuantityDefinition(PhysicalMeaning.Angle, "∠UaIa", "∠UaIa");
        /// <summary>
        /// Угол UbIb напряжения и тока фазы B
        /// </summary>
        public static readonly QuantityDefinition BVoltageCurrentAngle = new QuantityDefinition(PhysicalMeaning.Angle, "∠UbIb", "∠UbIb");
        /// <summary>
        /// Угол UcIc напряжения и тока фазы C
        /// </summary>
        public static readonly QuantityDefinition CVoltageCurrentAngle = new QuantityDefinition(PhysicalMeaning.Angle, "∠UcIc", "∠UcIc");

        /// <summary>
        /// Температура
        /// </summary>
        public static readonly QuantityDefinition Temperature = new QuantityDefinition(PhysicalMeaning.Temperature);

        /// <summary>
        /// Косинус фи фазы A
        /// </summary>
        public static readonly QuantityDefinition PhaseAPowerFactor = new QuantityDefinition(PhysicalMeaning.Cosine, Phase.A, "cosφA", "cosφ");
        /// <summary>
        /// Косинус фи фазы B
        /// </summary>
        public static readonly QuantityDefinition PhaseBPowerFactor = new QuantityDefinition(PhysicalMeaning.Cosine, Phase.B, "cosφB", "cosφ");
        /// <summary>
        /// Косинус фи фазы C
        /// </summary>
        public static readonly QuantityDefinition PhaseCPowerFactor = new QuantityDefinition(PhysicalMeaning.Cosine, Phase.C, "cosφC", "cosφ");
        /// <summary>
        /// Косинус фи
        /// </summary>
        public static readonly QuantityDefinition PowerFactor = new QuantityDefinition(PhysicalMeaning.Cosine, "cosφ", "cosφ");

        /// <summary>
        /// Активная поребленная энергия
        /// </summary>
        public static readonly QuantityDefinition ActiveEnergyConsumed = new QuantityDefinition(PhysicalMeaning.ActiveEnergy, "Wакт. потр.", "Энергия активная потребленная");
        /// <summary>
        /// Активная возвращенная энергия
        /// </summary>
        public static readonly QuantityDefinition ActiveEnergyReturned = new QuantityDefinition(PhysicalMeaning.ActiveEnergy, "Wакт. возвр.", "Энергия активная возвращенная");
        /// <summary>
        /// Реактивная индуктивная энергия
        /// </summary>
        public static readonly QuantityDefinition ReactiveEnergyInductive = new QuantityDefinition(PhysicalMeaning.ReactiveEnergy, "Wреакт. инд.", "Энергия реактивная индуктивная");
        /// <summary>
        /// Реактивная ёмкостная энергия
        /// </summary>
        public static readonly QuantityDefinition ReactiveEnergyCapacitive = new QuantityDefinition(PhysicalMeaning.ReactiveEnergy, "Wреакт. емк.", "Энергия реактивная емкостная");
        /// <summary>
        /// Активная поребленная энергия за получашасовку
        /// </summary>
        public static readonly QuantityDefinition HalfAnHourActiveEnergyConsumed = new QuantityDefinition(PhysicalMeaning.ActiveEnergy, "dWакт. потр.", "Энергия активная, потребленная за полчаса");
        /// <summary>
        /// Активная возвращенная энергия за полчаса
        /// </summary>
        public static readonly QuantityDefinition HalfAnHourActiveEnergyReturned = new QuantityDefinition(PhysicalMeaning.ActiveEnergy, "dWакт. возвр.", "Энергия активная, возвращенная за полчаса");
        /// <summary>
        /// Реактивная индуктивная энергия за получашасовку
        /// </summary>
        public static readonly QuantityDefinition HalfAnHourReactiveEnergyInductive = new QuantityDefinition(PhysicalMeaning.ReactiveEnergy, "dWреакт. инд.", "Энергия реактивная индуктивная за полчаса");
        /// <summary>
        /// Реактивная ёмкостная энергия за получашасовку
        /// </summary>
        public static readonly QuantityDefinition HalfAnHourReactiveEnergyCapacitive = new QuantityDefinition(PhysicalMeaning.ReactiveEnergy, "dWреакт. емк.", "Энергия реактивная емкостная за полчаса");

        /// <summary>
        /// Метка включения прибора
        /// </summary>
        public static readonly QuantityDefinition HalfAnHourPowerUp = new QuantityDefinition(PhysicalMeaning.Discrete, "Метка включения прибора (bool)", "Метка включения прибора (bool)");

        /// <summary>
        /// Метка времени с миллисекундами
        /// </summary>
        public static readonly QuantityDefinition TimeStamp = new QuantityDefinition(PhysicalMeaning.TimeStampIncludingMilliseconds, "Метка времени (Unix-секунды и миллисекунды)", "Метка времени (Unix-секунды и миллисекунды)");

        /// <summary>
        /// Метка времени получасовок
        /// </summary>
        public static readonly QuantityDefinition TimeStampEnergy = new QuantityDefinition(PhysicalMeaning.TimeStamp, "Метка времени получасовок (Unix-секунды)", "Метка времени получасовок (Unix-секунды)");

        /// <summary>
        /// Список всех физических величин
        /// </summary>
        public static QuantityDefinition[] Definitions = new QuantityDefinition[] {Frequency,
                                                                                   PhaseACurrent, PhaseBCurrent, PhaseCCurrent, PhaseAVoltage, PhaseBVoltage, PhaseCVoltage, PhaseAActivePower, PhaseBActivePower, PhaseCActivePower,
                                                                                   PhaseAReactivePower, PhaseBReactivePower, PhaseCReactivePower, PhaseATotalPower, PhaseBTotalPower, PhaseCTotalPower, AverageVoltage, AverageCurrent, 
                                                                                   LineVoltageAB, LineVoltageBC, LineVoltageAC,
                                                                                   AverageLinearVoltage, ActivePower, ReactivePower, TotalPower, FirstHarmonicPhaseACurrent, FirstHarmonicPhaseBCurrent, FirstHarmonicPhaseCCurrent,
                                                                                   FirstHarmonicPhaseAVoltage, FirstHarmonicPhaseBVoltage, FirstHarmonicPhaseCVoltage, FirstHarmonicPhaseAActivePower, FirstHarmonicPhaseBActivePower,
                                                                                   FirstHarmonicPhaseCActivePower, FirstHarmonicPhaseAReactivePower, FirstHarmonicPhaseBReactivePower, FirstHarmonicPhaseCReactivePower,
                                                                                   FirstHarmonicPhaseATotalPower, FirstHarmonicPhaseBTotalPower, FirstHarmonicPhaseCTotalPower, FirstHarmonicActivePower, FirstHarmonicReactivePower,
                                                                                   FirstHarmonicTotalPower, FirstHarmonicAverageVoltage, FirstHarmonicAverageCurrent, ABVoltageAngle, BCVoltageAngle,
                                                                                   CAVoltageAngle, AVoltageCurrentAngle, BVoltageCurrentAngle, CVoltageCurrentAngle, Temperature, PhaseAPowerFactor, PhaseBPowerFactor,
                                                                                   PhaseCPowerFactor, PowerFactor,
                                                                                   ActiveEnergyConsumed, ActiveEnergyReturned,
                                                                                   ReactiveEnergyInductive, ReactiveEnergyCapacitive,  
                                                                                   HalfAnHourActiveEnergyConsumed, HalfAnHourActiveEnergyReturned,
                                                                                   HalfAnHourReactiveEnergyInductive, HalfAnHourReactiveEnergyCapacitive,
                                                                                   HalfAnHourPowerUp, TimeStamp, TimeStampEnergy };

        /// <summary>
        /// Пустое значение
        /// </summary>
        public static readonly QuantityDefinition Empty = new QuantityDefinition(PhysicalMeaning.None, "(пусто)", "пусто");

        /// <summary>
        /// Фаза
        /// </summary>
        [XmlIgnore]
        public Phase Phase;

        /// <summary>
        /// Формирует определение физической величины с учётом фазы.
        /// </summary>
        /// <param name="m">Физическая величина.</param>
        /// <param name="p">Фаза.</param>
        private static PhysicalMeaningDefinition MakePhysicalMeaningDefinition(PhysicalMeaning m, Phase p)
        {
            // The table is indexed by the enum's numeric value, so PhysicalMeaningDefinitions must
            // keep one entry per PhysicalMeaning value, in enum order.
            PhysicalMeaningDefinition d = PhysicalMeaningDefinitions[(int)m];
            // StringBuilders start from copies of the table strings, so appending a phase suffix
            // never alters the shared table entry.
            StringBuilder longName = new StringBuilder(d.Name);
            StringBuilder shortName = new StringBuilder(d.ShortName);
            // With Phase.None the table's names come back unchanged, which is how the phase-less
            // constructors reuse this method.
            if (p != Phase.None)
            {
                // The long name gets the phase suffix as written (e.g. "Ток" becomes "Ток фазы AB"
                // for the "AB" entry), while the short name gets it lower-cased without a space
                // (e.g. "I" becomes "Iab").
                longName.Append(" фазы ");
                // PhaseNames is indexed by the numeric Phase value, so it must have an entry for
                // every Phase value that reaches here.
                longName.Append(PhaseNames[(int)p]);
                shortName.Append(PhaseNames[(int)p].ToLower());
            }
            // The unit is copied untouched, because a phase changes only the labels and not what
            // is measured.
            return new PhysicalMeaningDefinition(d.Unit, longName.ToString(), shortName.ToString());
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; an instance made here has null
        /// names and unit and default meaning, phase and harmonic until its properties are set.
        /// </summary>
        public QuantityDefinition()
        {
        }

        /// <summary>
        /// Builds a phase-less quantity named entirely from the table, e.g. Frequency gets short
        /// name "f", name "Частота" and unit "Гц".
        /// </summary>
        public QuantityDefinition(PhysicalMeaning physicalMeaning)
        {
            Harmonic harmonic = Harmonic.None;
            // Current, voltage and the three power kinds default to the RMS harmonic; every other
            // meaning gets Harmonic.None. The three constructors below that take no harmonic
            // repeat this same rule, so a change here must be made in all four.
            if (physicalMeaning == PhysicalMeaning.Current ||
                physicalMeaning == PhysicalMeaning.Voltage ||
                physicalMeaning == PhysicalMeaning.ActivePower ||
                physicalMeaning == PhysicalMeaning.ReactivePower ||
                physicalMeaning == PhysicalMeaning.TotalPower)
            {
                harmonic = Harmonic.RMS;
            }
            // Passing Phase.None leaves the table's names without a phase suffix.
            PhysicalMeaningDefinition d = MakePhysicalMeaningDefinition(physicalMeaning, Phase.None);
            Initialize(physicalMeaning, Phase.None, harmonic, d.ShortName, d.Name);
        }

        /// <summary>
        /// Same harmonic default as the previous constructor, but the phase is added to both names,
        /// e.g. PhaseACurrent's names are built from "I" and "Ток" plus the "A" entry of
        /// PhaseNames.
        /// </summary>
        public QuantityDefinition(PhysicalMeaning physicalMeaning, Phase phase)
        {
            Harmonic harmonic = Harmonic.None;
            if (physicalMeaning == PhysicalMeaning.Current ||
                physicalMeaning == PhysicalMeaning.Voltage ||
                physicalMeaning == PhysicalMeaning.ActivePower ||
                physicalMeaning == PhysicalMeaning.ReactivePower ||
                physicalMeaning == PhysicalMeaning.TotalPower)
            {
                harmonic = Harmonic.RMS;
            }
            PhysicalMeaningDefinition d = MakePhysicalMeaningDefinition(physicalMeaning, phase);
            Initialize(physicalMeaning, phase, harmonic, d.ShortName, d.Name);
        }

        /// <summary>
        /// Takes caller-supplied names instead of table names, used for averages, angles, energies
        /// and time stamps whose labels don't follow the table; the phase is always None.
        /// </summary>
        public QuantityDefinition(PhysicalMeaning physicalMeaning, string shortName, string name)
        {
            Harmonic harmonic = Harmonic.None;
            if (physicalMeaning == PhysicalMeaning.Current ||
                physicalMeaning == PhysicalMeaning.Voltage ||
                physicalMeaning == PhysicalMeaning.ActivePower ||
                physicalMeaning == PhysicalMeaning.ReactivePower ||
                physicalMeaning == PhysicalMeaning.TotalPower)
            {
                harmonic = Harmonic.RMS;
            }
            // The unit still comes from the meaning via Initialize, so custom names never change
            // the unit shown.
            Initialize(physicalMeaning, Phase.None, harmonic, shortName, name);
        }

        /// <summary>
        /// Caller-supplied names with a phase; the phase is stored but not appended to the names,
        /// so callers pass the full label themselves, as in "Uab" for Phase.AB.
        /// </summary>
        public QuantityDefinition(PhysicalMeaning physicalMeaning, Phase phase, string shortName, string name)
        {
            Harmonic harmonic = Harmonic.None;
            if (physicalMeaning == PhysicalMeaning.Current ||
                physicalMeaning == PhysicalMeaning.Voltage ||
                physicalMeaning == PhysicalMeaning.ActivePower ||
                physicalMeaning == PhysicalMeaning.ReactivePower ||
                physicalMeaning == PhysicalMeaning.TotalPower)
            {
                harmonic = Harmonic.RMS;
            }
            Initialize(physicalMeaning, phase, harmonic, shortName, name);
        }

        /// <summary>
        /// Explicit harmonic with table names and no phase; no RMS default is applied, so the
        /// harmonic given is stored as is.
        /// </summary>
        public QuantityDefinition(PhysicalMeaning physicalMeaning, Harmonic harmonic)
        {
            PhysicalMeaningDefinition d = MakePhysicalMeaningDefinition(physicalMeaning, Phase.None);
            Initialize(physicalMeaning, Phase.None, harmonic, d.ShortName, d.Name);
        }

        /// <summary>
        /// Explicit harmonic plus table names with the phase suffix, as used by the first-harmonic
        /// per-phase instances.
        /// </summary>
        public QuantityDefinition(PhysicalMeaning physicalMeaning, Phase phase, Harmonic harmonic)
        {
            PhysicalMeaningDefinition d = MakePhysicalMeaningDefinition(physicalMeaning, phase);
            Initialize(physicalMeaning, phase, harmonic, d.ShortName, d.Name);
        }

        /// <summary>
        /// Explicit harmonic with caller-supplied names and no phase, e.g.
        /// FirstHarmonicAverageVoltage shares short name "U" with AverageVoltage and differs only
        /// by harmonic.
        /// </summary>
        public QuantityDefinition(PhysicalMeaning physicalMeaning, Harmonic harmonic, string shortName, string name)
        {
            Initialize(physicalMeaning, Phase.None, harmonic, shortName, name);
        }

        /// <summary>
        /// The fully explicit form: nothing is derived except the unit, which Initialize takes from
        /// the meaning.
        /// </summary>
        public QuantityDefinition(PhysicalMeaning physicalMeaning, Phase phase, Harmonic harmonic, string shortName, string name)
        {
            Initialize(physicalMeaning, phase, harmonic, shortName, name);
        }

        /// <summary>
        /// Single place where every constructor stores its state; it is public, so calling it again
        /// on an existing instance overwrites all five values and the unit.
        /// </summary>
        public void Initialize(PhysicalMeaning physicalMeaning, Phase phase, Harmonic harmonic, string shortName, string name)
        {
            _physicalMeaning = physicalMeaning;
            _harmonic = harmonic;
            // None gets an empty unit without reading the table; every other meaning takes its
            // unit from the matching table entry.
            if (physicalMeaning == PhysicalMeaning.None)
            {
                _unit = string.Empty;
            }
            else
            {
                _unit = PhysicalMeaningDefinitions[(int)physicalMeaning].Unit;
            }
            // Names are stored as given, with no check against Definitions; only the ShortName
            // property setter performs that lookup.
            _shortName = shortName;
            _name = name;
            // Phase is a public field, so it can also be changed directly later without touching
            // the names built from it.
            Phase = phase;
        }

        /// <summary>
        /// Backing field for PhysicalMeaning; Initialize writes it directly so that it can handle
        /// the unit for None itself.
        /// </summary>
        private PhysicalMeaning _physicalMeaning;

        /// <summary>
        /// Left out of XML; after deserialisation the value comes from the ShortName setter's
        /// lookup, or stays at its default if no entry matches.
        /// </summary>
        [XmlIgnore]
        public PhysicalMeaning PhysicalMeaning
        {
            get { return _physicalMeaning; }
            set
            {
                _physicalMeaning = value;
                // The setter keeps the unit in step with the meaning, so the unit is never set on
                // its own apart from Initialize.
                _unit = PhysicalMeaningDefinitions[(int)value].Unit;
            }
        }

        /// <summary>
        /// Backing field for Harmonic; the ShortName setter and the == operator both read it.
        /// </summary>
        private Harmonic _harmonic;

        /// <summary>
        /// Written to XML as an attribute; ModbusRegisterLocation.ToString uses its numeric value
        /// as an index into HarmonicNames, so a value outside that list's range would throw there.
        /// </summary>
        [XmlAttribute]
        public Harmonic Harmonic
        {
            get { return _harmonic; }
            set { _harmonic = value; }
        }

        /// <summary>
        /// Backing field for ShortName; Initialize sets it directly and so skips the catalogue
        /// lookup in the property setter.
        /// </summary>
        private string _shortName;

        /// <summary>
        /// Written to XML as an attribute and acts as the key, together with Harmonic, for both
        /// catalogue lookup and == comparison.
        /// </summary>
        [XmlAttribute]
        public string ShortName
        {
            get { return _shortName; }
            set
            {
                // The new short name is always kept, even when no catalogue entry matches and the
                // other fields stay as they were.
                _shortName = value;
                // Scans the catalogue in array order; since short names repeat across harmonics
                // (e.g. "P" for ActivePower with RMS and FirstHarmonicActivePower with First), the
                // pair is needed to find a single entry.
                foreach (QuantityDefinition d in Definitions)
                {
                    // Matching uses the harmonic held at this moment, so Harmonic has to be set
                    // before ShortName for the lookup to find the right entry; a later change to
                    // Harmonic does not repeat the lookup.
                    if (_shortName == d.ShortName && _harmonic == d.Harmonic)
                    {
                        _name = d._name;
                        Phase = d.Phase;
                        // Assigning through the property rather than the field also refreshes the
                        // unit from the table.
                        PhysicalMeaning = d.PhysicalMeaning;
                        // Stops at the first match, so if two entries ever shared both short name
                        // and harmonic, the earlier one in Definitions would win.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Derived from the meaning, never set from outside; it has no setter, so it is not written
        /// to XML and is rebuilt through PhysicalMeaning.
        /// </summary>
        private string _unit;

        /// <summary>
        /// Read-only and not serialised; it is restored only by Initialize or by a successful
        /// ShortName lookup.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        public string Unit
        {
            get { return _unit; }
        }

        /// <summary>
        /// Backing field for Name, also read directly from catalogue entries in the ShortName
        /// setter.
        /// </summary>
        private string _name;

        /// <summary>
        /// Keeps the base behaviour, so Equals compares references while == compares ShortName and
        /// Harmonic; hash-based collections therefore treat two equal-by-== instances as different
        /// keys.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        /// <summary>
        /// Reference-based like Equals, which keeps it consistent with Equals but not with ==.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Two instances are equal when their short names and harmonics match, regardless of phase,
        /// meaning, name or unit; two nulls are equal and a null never equals a non-null.
        /// </summary>
        public static bool operator ==(QuantityDefinition d1, QuantityDefinition d2)
        {
            // The casts to object make the null checks reference comparisons, so this operator is
            // not called again recursively for them.
            return ((object)d1 != null && (object)d2 != null && d1.ShortName == d2.ShortName && d1.Harmonic == d2.Harmonic) ||
                   ((object)d1 == null && (object)d2 == null);
        }

        /// <summary>
        /// Defined as the exact negation of ==, so both operators always agree, including for null
        /// operands.
        /// </summary>
        public static bool operator !=(QuantityDefinition d1, QuantityDefinition d2)
        {
            return !(d1 == d2);
        }
    }
}
