using System;
using System.Collections;

namespace ft
{
    /// <summary>
    /// Статус устройства
    /// </summary>
    public class DeviceStatus
    {
        /// <summary>
        /// Данные
        /// </summary>
        public byte[] Data { get; private set; }
        /// <summary>
        /// Активность устройства
        /// </summary>
        public bool IsActive { get; set; }
        /// <summary>
        /// Устройство заблокировано
        /// </summary>
        public bool IsBlocked { get; set; }
        /// <summary>
        /// Подключен разьем выводов частоты
        /// </summary>
        public bool IsFreqConnected { get; set; }
        /// <summary>
        /// Произошло короткое замыкание частоты
        /// </summary>
        public bool IsFreqShortCircuit { get; set; }  
        /// <summary>
        ///Присутствия наушников с датчиком (режим тонального радиомаяка или мелкой рыбы)
        /// </summary>
        public bool IsPhonesActive { get; set; }
        /// <summary>
        /// Присутствие внутреннего радиомодуля
        /// </summary>
        public bool IsRadioModule { get; set; }
        /// <summary>
        /// Активность режима лабораторных исследований
        /// </summary>
        public bool IsTestMode { get; set; }
        /// <summary>
        /// Активен безлимитный режим проведения соревнований
        /// </summary>
        public bool IsUnlimitedMode { get; set; }
        /// <summary>
        /// Активен режим реального времени формирования сигналов
        /// </summary>
        public bool IsRealTimePulseMode { get; set; }
        /// <summary>
        /// Подключен разьем выводов воспроизведения сигала наушников
        /// </summary>
        public bool IsPhonesConnected { get; set; }
        /// <summary>
        /// Текущее состояние работы генератора
        /// </summary>
        public bool IsFreqRuning { get; set; }
        /// <summary>
        /// Ошибка тактирования
        /// </summary>
        public bool IsClockError { get; set; }
        /// <summary>
        /// Подключен датчик 1
        /// </summary>
        public bool IsSensorOk1 { get; set; }
        /// <summary>
        /// Подключен датчик 2
        /// </summary>
        public bool IsSensorOk2 { get; set; }
        /// <summary>
        /// Резерв
        /// </summary>
        public bool Reserved1 { get; set; }
        /// <summary>
        /// Резерв
        /// </summary>
        public bool Reserved2 { get; set; }

        /// <summary>
        /// Конструктор устройства
        /// </summary>
        /// <param name="data">Данные статуса устройства</param>
        public DeviceStatus(byte[] data)
        {
            Data = new byte[2];
            data.CopyTo(Data, 0);
            BitArray ba = new BitArray(Data);
            IsActive = ba.Get(0);
            IsBlocked = ba.Get(1);
            IsFreqConnected = ba.Get(2);
            IsFreqShortCircuit = ba.Get(3);
            IsPhonesActive = ba.Get(4);
            IsRadioModule = ba.Get(5);
            IsTestMode = ba.Get(6);
            IsUnlimitedMode = ba.Get(7);
            IsRealTimePulseMode = ba.Get(8);
            IsPhonesConnected = ba.Get(9);
            IsFreqRuning = ba.Get(10);
            IsClockError = ba.Get(11);
            IsSensorOk1 = ba.Get(12);
            IsSensorOk2 = ba.Get(13);
            Reserved1 = ba.Get(14);
            Reserved2 = ba.Get(15);
        }
    }
}
