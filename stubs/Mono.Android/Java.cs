// Stand-in for the Java.IO and Java.Lang types of Mono.Android that XamarinTest1 calls. Files are
// real files.
using System;
using System.IO;

namespace Java.Lang {
    public class Object { }

    public class Throwable : System.Exception {
        public Throwable(string message) : base(message) { }
    }

    public class Exception : Throwable {
        public Exception(string message) : base(message) { }
    }

    public class IllegalArgumentException : Exception {
        public IllegalArgumentException(string message) : base(message) { }
    }
}

namespace Java.IO {
    public class File {
        public File(string path) { AbsolutePath = Path.GetFullPath(path); }

        public string AbsolutePath { get; }
    }

    // Opens the file at its end where append is true. As in Java, writes go straight to the file; a
    // file that can't be opened throws FileNotFoundException, a failed write IOException.
    public class FileOutputStream {
        private readonly FileStream stream;

        public FileOutputStream(File file, bool append) {
            try {
                stream = new FileStream(file.AbsolutePath, append ? FileMode.Append : FileMode.Create, FileAccess.Write, FileShare.Read, 0);
            } catch (System.Exception error) when (error is System.IO.IOException || error is UnauthorizedAccessException) {
                throw new FileNotFoundException(file.AbsolutePath + ": " + error.Message);
            }
        }

        public void Write(byte[] buffer) {
            try {
                stream.Write(buffer, 0, buffer.Length);
            } catch (System.IO.IOException error) {
                throw new IOException(error.Message);
            }
        }

        public void Close() {
            stream.Dispose();
        }
    }

    public class IOException : Java.Lang.Exception {
        public IOException(string message) : base(message) { }
    }

    public class FileNotFoundException : IOException {
        public FileNotFoundException(string message) : base(message) { }
    }
}
