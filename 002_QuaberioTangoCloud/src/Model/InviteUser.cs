namespace Quaberio.TangoCloud.Model
{
    /// <summary>
    /// All fields are plain strings with no validation here; which ones are mandatory is only
    /// stated in the comments, not enforced by this class.
    /// </summary>
    public class InviteUser
    {
            /// <summary>
            /// Leaves every field null; Password must be set to an empty string, not left null, for
            /// the invited user to choose their own password.
            /// </summary>
            public InviteUser() {}

            /// <summary>
            ///     Mail a invitar. (Obligatorio)
            /// </summary>
            public string Email { get; set; }
            /// <summary>
            ///     Primer nombre del usuario. (Opcional)
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            ///     Apellido del usuario (Opcional)
            /// </summary>
            public string LastName { get; set; }
            /// <summary>
            ///     Usuario a inviar (Opcional)
            /// </summary>
            public string User { get; set; }
            /// <summary>
            ///     Contraseña a asignar. (Obligatorio si el administrador quiere setear automaticamente la constrasaeña.
            /// Sino debe enviarla vacia.)
            /// <example>Si envia la constraseña vacia el usuario invitado debe definir la contraseña al entrar.
            /// </example>
            /// </summary>
            public string Password { get; set; } 
            /// <summary>
            ///     Codigo de país. (Opcional).
            /// Si se envia este campo, se asignan los precios en función del país.
            /// </summary>
            public string CodPais { get; set; } 
            /// <summary>
            /// Razon social de la empresa. (Obligatorio si el usuario no pertenece a la misma empresa)
            /// </summary>
            public string CompanyName { get; set; } 
            /// <summary>
            /// Nombre y Apellido del Administrador
            /// </summary>
            public string AdminName { get; set; }
            /// <summary>
            /// Agrega el campo "From" y "CC" en el correo a enviar con este mail.
            /// </summary>
            public string From { get; set; }
    }
}
