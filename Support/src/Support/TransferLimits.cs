namespace Support {
    internal sealed class TransferLimits {
        public static readonly int MaxAttempts, BufferSize, TimeoutMs, ReadTimeoutMs, ChunkSize, MinAttempts, DefaultResult, MaxBytes, InitialValue;
        static TransferLimits() {
            PersistenceHelper.SerializationFailure.RegisterResolver();
            MaxAttempts = 3;
            BufferSize = 50;
            TimeoutMs = 150000;
            ReadTimeoutMs = 150000;
            ChunkSize = 50;
            MinAttempts = 3;
            DefaultResult = 0;
            MaxBytes = 2000000;
            InitialValue = 0;
        }
    }
}
